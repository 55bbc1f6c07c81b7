/*
 * Handles push-notification callbacks from the Firebase plugin. Incoming messages become a local
 * Android notification, and a tapped notification is routed to loyalty offer processing. The
 * constructor takes the system NotificationManager and, on API 26 and later, creates the channel
 * that each built notification posts to. OnReceived switches to the main thread and calls
 * SendNotification, which reads "message", "image_url" and "extra_json" from the payload, can
 * download a large icon through GetImageBitmapFromUrl, and copies each payload entry into the
 * launch intent. OnOpened, also on the main thread, tries to restore the app and loyalty logins
 * and then hands the offer id from "extra_json" to the LoyaltyViewModel.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Plugin.FirebasePushNotification;
using AndroidX.Core.App;
using System.Collections.Generic;
using System.Net;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace TalteNor.Droid
{
    public class CustomNotifications : IPushNotificationHandler

    {
        /// <summary>
        /// Set once in the constructor and reused for creating the channel and for every Notify
        /// call.
        /// </summary>
        NotificationManager notificationManager;
        Context _context;
        /// <summary>
        /// Used both as the PendingIntent request code and as the notification id, so a new
        /// notification replaces the one already shown instead of stacking beside it.
        /// </summary>
        readonly int NOTIFICATION_ID = 123321;
        /// <summary>
        /// Passed to NotificationCompat.Builder; on API 26 and later it must match the channel
        /// created in the constructor, or the notification is not shown.
        /// </summary>
        readonly string CHANNEL_ID = "samplegrill_notification";

        public CustomNotifications(Context context)
        {
            _context = context;
            notificationManager = (NotificationManager)_context.GetSystemService(Context.NotificationService);

            // Notification channels exist only from API 26; older versions post without one.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                NotificationChannel notificationChannel = new NotificationChannel(CHANNEL_ID, "Sample Grill", NotificationImportance.Default);
                notificationManager.CreateNotificationChannel(notificationChannel);
            }

        }

        public void OnError(string error)
        {
     
            DorverenHelper.DorverenDebug($"Notification Error: {error}", true);
        }

        public void OnOpened(NotificationResponse response)
        {
            // The work, including the view-model calls, is posted to the UI thread, and OnOpened
            // returns before that work finishes.
            MainThread.BeginInvokeOnMainThread(async () =>
    {
        try
        {
            // authVM1 and authVM are resolved from the same default SimpleIoc registration.
            var settings = SimpleIoc.Default.GetInstance<SettingsViewModel>();
            var authVM1 = SimpleIoc.Default.GetInstance<AuthenticationViewModel>();

            var authVM = SimpleIoc.Default.GetInstance<AuthenticationViewModel>();

            var p = new PlexureFunctions();


            // Auto-login runs only when the user is not authenticated and settings hold AutoLogin
            // together with a non-empty saved user name and password.
            if (authVM1 != null && !authVM1.IsAuthenticated)
                if (settings != null && settings.AutoLogin && !string.IsNullOrEmpty(settings.UserName) && !string.IsNullOrEmpty(settings.Password))
                {
                    await authVM.Login(authVM.UserName, authVM.Password);

                }

            // Loyalty sign-in runs only for a current user whose Loyalty record allows it and when
            // PlexureFunctions reports no session. The current store's OutletCode is sent, or 0
            // when no store is selected.
            if (authVM1.CurrentUser != null && authVM1.CurrentUser.Loyalty != null && authVM1.CurrentUser.Loyalty.lAllowLoyalty)
            {
                if (!p.IsLoggedIn())
                {
                    var store = SimpleIoc.Default
                             .GetInstance<TalteNor.ViewModel.OrderViewModel>().CurrentStore;

                    var results = await p.LoginUser(authVM1.CurrentUser, (store == null ? 0 : store.OutletCode));
                }


            }

            // Stays -1 in this method and is passed unchanged to ProcessNotificationOffer.
            int notificationRedemptionOutletId = -1;

            // A missing "extra_json" key or an OfferId of 0 throws only so that the catch below
            // logs it; in both cases no offer is processed.
            if (response.Data.ContainsKey("extra_json"))
            {
                var res = JsonConvert.DeserializeObject<CheetahNotificationDataExtra>(response.Data["extra_json"].ToString());
                if (res != null)
                {
                    DorverenHelper.DorverenDebug($"Notification Respose: {response.Identifier}, {response.Type}", true);
                    if (res.OfferId == 0)
                        throw new Exception("Notification Clicked but offer Id = 0");

                    SimpleIoc.Default.GetInstance<LoyaltyViewModel>().ProcessNotificationOffer(res.OfferId, notificationRedemptionOutletId);

                }

            }
            else
                throw new Exception("Notification Clicked but no offer Id in message");


        }
        catch (Exception ex)
        {
          
            DorverenHelper.DorverenDebug($"Notification Clicked Error: {ex.Message}",true);
        }



    });
        }

        public void OnReceived(IDictionary<string, object> parameters)
        {
            // Because the call is posted, the notification is built after OnReceived has returned.
            MainThread.BeginInvokeOnMainThread(() =>
      {

          SendNotification(parameters);
      });

        }

        /// <summary>
        /// The title comes only from Title in extra_json and the text only from "message"; a
        /// missing key leaves that field empty. A tap launches SplashScreen with ClearTop, and the
        /// payload is carried as string extras.
        /// </summary>
        async void SendNotification(IDictionary<string, object> data)
        {
            try
            {
                string title = "";
                string message = "";
                Bitmap imageBitmap = null;

                var intent = new Intent(_context, typeof(SplashScreen));
                intent.AddFlags(ActivityFlags.ClearTop);

                if (data.ContainsKey("message"))
                {
                    message = data.FirstOrDefault(q => q.Key == "message").Value?.ToString();
                }

                if (data.ContainsKey("image_url"))
                {
                    //download image
                    var imageUrl = data.FirstOrDefault(q => q.Key == "image_url").Value?.ToString();
                    // An image failure is caught on its own, so the notification is still posted,
                    // just without a large icon.
                    try
                    {
                        imageBitmap = await GetImageBitmapFromUrl(imageUrl);
                    }
                    catch (Exception exImg)
                    {
                        DorverenHelper.DorverenDebug($"Notification image download failed: {exImg.Message}", true);
                    }
                }



                if (data.ContainsKey("extra_json"))
                {

                    var res = JsonConvert.DeserializeObject<CheetahNotificationDataExtra>(data["extra_json"].ToString());


                    if (res != null)
                    { 
                        title = res.Title;


                    }
                }

                // Each value is stored as its ToString form. A null value throws here, and the
                // outer catch then logs it and no notification is posted.
                foreach (var key in data.Keys)
                {
                    intent.PutExtra(key, data[key].ToString());
                }



                // OneShot lets the intent fire only once. UpdateCurrent replaces the extras of a
                // pending intent that already has this request code, so the latest payload wins.
                // Immutable is required from API 31 on.
                var pendingIntent = PendingIntent.GetActivity(_context, NOTIFICATION_ID, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

                var notificationBuilder = new NotificationCompat.Builder(_context, CHANNEL_ID)
                 .SetSmallIcon(2131165629)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent);

                // The large icon is set only when both the download and the decode produced a
                // bitmap.
                if (imageBitmap != null)
                    notificationBuilder.SetLargeIcon(imageBitmap);



                notificationManager.Notify(NOTIFICATION_ID, notificationBuilder.Build());
            }
            catch (Exception ex1)
            {
                DorverenHelper.DorverenDebug(ex1.Message + System.Environment.NewLine + ex1.StackTrace,true);
            }
        }

        /// <summary>
        /// Downloads the whole body into memory before decoding. It returns null for an empty body
        /// or bytes BitmapFactory cannot decode, while a network error or a null or invalid url
        /// throws to the caller.
        /// </summary>
        async Task<Bitmap> GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var bytes = await webClient.DownloadDataTaskAsync(new Uri(url));
                if (bytes != null && bytes.Length > 0)
                    imageBitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            }

            return imageBitmap;
        }
    }
}
