/*
 * Opens the app's store listing so the user can rate it. It tries the store app's market link
 * first and falls back to the store's web page when no activity can handle that link.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using TalteNor.Interfaces;
using System;
using Android.Content.PM;
using TalteNor.Droid;

namespace TalteNor.Droid
{
    public class AndroidRatingService : IRating
    {
        private Context context;

        public AndroidRatingService(Context c)
        {
            context = c;
        }

        public void RateApp()
        {
            var context1 = Android.App.Application.Context;
            string rateUrl = "market://details?id=" + context1?.PackageName; //for google story store link
            try
            {
                // GetPackageInfo throws NameNotFoundException when the store package is not
                // installed; that case is only logged and nothing is opened.
                context1.PackageManager.GetPackageInfo("com.android.vending", PackageInfoFlags.Activities);
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(rateUrl));
                context.StartActivity(intent);
            }
            catch (PackageManager.NameNotFoundException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            catch (ActivityNotFoundException)
            {
                // Reached when the store package exists but no activity accepted the market
                // intent. NewTask lets the browser page start from a non-activity context.
                string urltoapp = "https://play.google.com/store/apps/details?id=brasatix.ordering"; //for browser link if store app link not working then open link in browser
                Intent inntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(urltoapp));
                inntent.AddFlags(ActivityFlags.ResetTaskIfNeeded | ActivityFlags.NewTask);
                context.StartActivity(inntent);
            }
        }

    }
}
