/*
 * Registers this device's push notification token with the IPlexure service, but only when the
 * service is initialized and logged in and the token or device id differs from the pair saved in
 * Settings. Each pass through registration stores the new pair, so repeat calls with unchanged
 * values return early; errors are logged through DorverenHelper rather than thrown.
 */
using GalaSoft.MvvmLight.Ioc;
using TalteNor.Interfaces;
using Plugin.FirebasePushNotification;
using System.Threading.Tasks;

namespace TalteNor
{
    public static class NotificationFunctions
    {
        /// <summary>
        /// Update the notification token for current page
        /// </summary>
        public static async Task UpdateDeviceNotification(string token = "NONE")
        {
            try
            {
                IPlexure plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                IHelpInfo helpInfo = SimpleIoc.Default.GetInstance<IHelpInfo>();
                if (plexure == null || helpInfo == null) return;
                var device = helpInfo.GetDeviceId();
                // The "NONE" default means no token was passed, so the current Firebase token is
                // read instead.
                if (token == "NONE") token = CrossFirebasePushNotification.Current.Token;
                if (string.IsNullOrEmpty(token) || (Settings.NotificationToken == token && Settings.DeviceId == device))return;
                //was not initialized, cant register
                if (plexure.IsInitialized && plexure.IsLoggedIn)
                {
                    //update notification token
                    var reg = await plexure.RegisterDevice(helpInfo.GetDeviceId(), token);
                    // A registration error is only logged; the pair below is saved regardless.
                    if (reg.HasError) DorverenHelper.DorverenDebug("Notification Device Update Error: " + reg.Error.Message,true);
                    //update setting value
                    Settings.NotificationToken = token;
                    Settings.DeviceId = device;
                    DorverenHelper.DorverenDebug("Device Id:" + device + ", Token updated",true);
                }
            }
            catch (System.Exception e)
            {
                DorverenHelper.DorverenDebug("Notification Device Update Error: " + e.Message, true);
            }
        }
    }
}
