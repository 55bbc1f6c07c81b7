/*
 * Application entry that forces light mode. It sets AppCompat's default night mode to off and, on
 * API 31 and later, also tells the system UiModeManager that the app uses no night mode; it then
 * builds the shared MAUI app.
 */
using Android.App;
using Android.OS;

using AndroidX.AppCompat.App;

namespace TalteNor.Droid;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, Android.Runtime.JniHandleOwnership ownership)
        : base(handle, ownership)
    {
        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;

        // Set UI mode based on API level
        if (OperatingSystem.IsAndroidVersionAtLeast(31, 0)) // Android 12+
        {
            if (GetSystemService(UiModeService) is UiModeManager uiModeManager)
            {
                uiModeManager.SetApplicationNightMode((int)UiNightMode.No); // Corresponds to MODE_NIGHT_NO
            }
        }
    }

    protected override Microsoft.Maui.Hosting.MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
