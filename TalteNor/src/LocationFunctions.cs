using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Devices.Sensors;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor
{
    public class LocationFunctions
    {
        private IDialog _dialog = ServiceProvider.GetService<IDialog>();

        /// <summary>
        /// To determine if the user has granted us location permission
        /// </summary>
        /// <returns></returns>
        public async Task<bool> HasLocationPermission()
        {
            // Both levels are queried every time; either one being granted is enough.
            var statusLocationAlways = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();
            var statusLocationWhenInUse = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (statusLocationAlways == PermissionStatus.Granted || statusLocationWhenInUse == PermissionStatus.Granted)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks to see if we have the appropriate location permissions.
        /// </summary>
        /// <param name="ignoreDisabledLocationService">If true, location services are requested without
        /// first checking the current permissions.</param>
        /// <returns></returns>
        public async Task CheckLocationServices(bool ignoreDisabledLocationService = false)
        {
            try
            {
                // Read before the branch, though the first-time path ignores it and always
                // requests.
                var permissions = await HasLocationPermission();

                //special case, when we allow location service access during the first time use.
                //So skip checking if they have it...
                if (ignoreDisabledLocationService)
                {
                    var result = await RequestLocationServices(true);
                    return;
                }

                if (!permissions)
                {
                    var result = await RequestLocationServices(true);
                }
            }
            catch (System.Exception ex)
            {
                // Failures are shown to the user rather than rethrown, so callers never see the
                // exception.
                await _dialog.ShowDialog("Error", ex, false);
            }

        }

        /// <summary>
        /// Request Location services, different for iOS and Android, also iOS requires to be run on initial,
        /// otherwise it cache's a response and just returns existing.
        /// </summary>
        /// <param name="firstTime">Android this does not apply, but iOS does, requesting permissions should be when user is on first time location use scenario</param>
        /// <returns></returns>
        public async Task<bool> RequestLocationServices(bool firstTime = false)
        {
            var shownOnce = false;

            try
            {
                //new approach for Android, trying to request any permission, results in the dialog sometimes verifying permissions but still returning false
                //even thogh they were recently accepted
                var hasPermissions = await HasLocationPermission();

                // firstTime gates the whole prompt; with it false this only re-checks the current
                // grants.
                if (!hasPermissions & firstTime)
                {
                    // shownOnce is always false here, so this branch always runs and the
                    // last-known-location fallback below is never reached.
                    if (!hasPermissions && !shownOnce)
                    {
                        shownOnce = true;

                        //user is going through first time use UX, either on iOS or android we don't want to use that
                        //key again, it puts them in a loop
                        Settings.LocationFirstTimeUse = false;

                        //If they get permissions back via the onboarding survey, we get a .granted
                        //if they don't we get .denied
                        App.LocationPermissionSeen(false);
                        await Permissions.RequestAsync<Permissions.LocationAlways>();

                        //true if have always or while in use permission
                        hasPermissions = await HasLocationPermission();
                        // Tells the pages that wait for it when the request granted the permission.
                        App.LocationPermissionSeen(hasPermissions);
                    }
                    //wait a second, User may not have gotten permissions but
                    //they have recently granted us it for this app
                    else
                    {
                        var location = await Geolocation.GetLastKnownLocationAsync();

                        if (location != null)
                        {
                            return true;
                        }

                    }

                }

                //return true if have always or while in use permission
                return hasPermissions = await HasLocationPermission();

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public LocationFunctions()
        {
        }
    }
}
