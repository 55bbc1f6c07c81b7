/*
 * Application subclass that sets up Firebase push notifications when the process starts. OnCreate
 * enables vector drawables from resources, runs the base startup and registers itself for activity
 * lifecycle callbacks. On API 26 and later it also sets the plugin's default channel id and name.
 * It then subscribes to the received and token-refresh events and initializes the plugin with a
 * CustomNotifications handler. Refreshed tokens are sent on through NotificationTokenMessage, and
 * received payloads are only logged, key by key.
 */
using System;

using AndroidX.AppCompat.App;
using Android.App;
using Android.Runtime;

using Plugin.FirebasePushNotification;
using Android.OS;

namespace TalteNor.Droid
{
	/// <summary>
	/// Debuggable = false is written to the application element of the generated manifest.
	/// </summary>
	[Application(Debuggable = false)]
	public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Xamarin.Android needs this (IntPtr, JniHandleOwnership) constructor to create the
        /// managed wrapper for the Java-side Application.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
          :base(handle, transer)
        {
        }

        public override void OnCreate()
		{
      
			try
            {
                 AppCompatDelegate.CompatVectorFromResourcesEnabled = true;
                base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);

            //Checking the notification channel
            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                FirebasePushNotificationManager.DefaultNotificationChannelId = "Sample Grill Notifications";
                FirebasePushNotificationManager.DefaultNotificationChannelName = "Sample Grill";
            }

            CrossFirebasePushNotification.Current.OnNotificationReceived += Current_OnNotificationReceived;
            CrossFirebasePushNotification.Current.OnTokenRefresh += Current_OnTokenRefresh;

                // The CustomNotifications instance is the handler that builds notifications and
                // handles taps.
                FirebasePushNotificationManager.Initialize(this, new CustomNotifications(this),false, true, true);
            }
            catch (Exception ex)
			{
				DorverenHelper.DorverenDebug(ex, true);
			}
		}

        /// <summary>
        /// Null event args are ignored; otherwise the new token is sent as a message.
        /// </summary>
        private void Current_OnTokenRefresh(object source, FirebasePushNotificationTokenEventArgs e)
        {
            try
            {
                if (e == null)
                    return;

                DorverenHelper.DorverenDebug("Firebase Notification Token refreshed", true);

                Messaging.NotificationTokenMessage.Send(e.Token);
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
            }
        }

        private void Current_OnNotificationReceived(object source, FirebasePushNotificationDataEventArgs e)
		{
			try
			{
                foreach (var item in e.Data)
                {
                    DorverenHelper.DorverenDebug($"Key: {item.Key} , Value: {item.Value}", true);
                }
            }
			catch (Exception ex)
			{
                DorverenHelper.DorverenDebug(ex.Message + System.Environment.NewLine + ex.StackTrace, true);
            }

		}

        /// <summary>
        /// Runs the base first and then removes the lifecycle registration made in OnCreate.
        /// </summary>
        public override void OnTerminate()
        {
			try
			{
                base.OnTerminate();
                
                UnregisterActivityLifecycleCallbacks(this);
            }
			catch(Exception ex)
			{
				DorverenHelper.DorverenDebug(ex, true);
			}


        }
        /// <summary>
        /// Required by IActivityLifecycleCallbacks. Since OnCreate registers this class, every
        /// activity transition calls these empty bodies.
        /// </summary>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
           
            
        }

        public void OnActivityDestroyed(Activity activity)
        {
            
        }

        public void OnActivityPaused(Activity activity)
        {
            
           
        }

        public void OnActivityResumed(Activity activity)
        {

        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
          
        }

        public void OnActivityStarted(Activity activity)
        {
            
        }

        public void OnActivityStopped(Activity activity)
        {
            
        }
    }
}
