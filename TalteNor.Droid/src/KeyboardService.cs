/*
 * Hides the soft keyboard for the current activity's window and swallows any exception, such as a
 * missing activity or window, so callers see no error.
 */
using Android.App;
using Android.Views.InputMethods;

using TalteNor.Interfaces;

namespace TalteNor.Droid;

public class KeyboardService : IKeyboardService
{
    public void CloseKeyboard()
    {
        try
        {
            var imm = InputMethodManager.FromContext(Platform.CurrentActivity.ApplicationContext);
            imm.HideSoftInputFromWindow(Platform.CurrentActivity.Window.DecorView.WindowToken, HideSoftInputFlags.NotAlways);
        }
        catch (Exception)
        {
            // ignored
        }
    }
}
