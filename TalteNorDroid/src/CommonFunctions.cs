/*
 * Reports whether Google Play Services can be used on the device.
 */
using System;
using TalteNor.Interfaces;
using Xamarin.Forms;
using TalteNor.ViewModel;
using Xamarin.Essentials;
using SolleVia.Mobile.Data.Model;
using Android.Gms.Common;
using Android.Content;

namespace TalteNor.Droid
{
    public static class CommonFunctions
    {
        public static bool IsPlayServicesAvailable(Context context)
        {
            try
            {
                int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context);
                // Any status other than Success, such as a missing or outdated install, counts as
                // unavailable, and so does an exception.
                if (resultCode != ConnectionResult.Success)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
                return false;
            }
        }
    }
}
