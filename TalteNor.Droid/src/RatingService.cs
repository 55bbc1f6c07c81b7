/*
 * Opens the app's store page. It first looks up the store package, then starts a view intent for a
 * market link built from the package name.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;

using TalteNor.Interfaces;

namespace TalteNor.Droid;

public class RatingService : IRating
{
    public void RateApp()
    {
        var current = Platform.CurrentActivity;
        string url = "market://details?id=" + Platform.CurrentActivity?.PackageName;

        try
        {

            PackageInfo vending;
            // GetPackageInfo throws NameNotFoundException when the store package is absent; that
            // case is only written to the console and no page opens.
            vending = (Platform.CurrentActivity as Activity).PackageManager.GetPackageInfo("com.android.vending", PackageInfoFlags.Activities);
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(url));
            Platform.CurrentActivity.StartActivity(intent);

        }
        catch (PackageManager.NameNotFoundException e)
        {
            System.Console.WriteLine(e.Message);
        }
        catch (ActivityNotFoundException)
        {
            // playstore not installed on the device.

            string appstoreUrl = "https://play.google.com/store/apps/details?id=brasatix.ordering";

            Intent playstore = new Intent(Intent.ActionView);
            playstore.SetData(Android.Net.Uri.Parse(appstoreUrl));
            // The web fallback opens in a new task and clears the activities above it.
            playstore.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            Platform.CurrentActivity.StartActivity(playstore);


        }
    }
}
