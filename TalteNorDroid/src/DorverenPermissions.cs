/*
 * Answers notification-permission queries for the shared code. Before API 33, posting
 * notifications needs no runtime grant, so both checks report it as granted. From API 33 the
 * synchronous path checks POST_NOTIFICATIONS through the context, and the async path uses
 * Xamarin.Essentials to check it and, if asked, request it. ShowApplicationSettings opens this
 * app's page in system settings, where a denied permission can be changed. Exceptions are logged
 * and become false, or are dropped.
 */
using System;
using System.Threading.Tasks;
using Android;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Net;
using AndroidX.Core.App;
using TalteNor.Interfaces;
using Xamarin.Essentials;

namespace TalteNor.Droid
{
    public class DorverenPermissions : IDorverenPermissions
    {
        Context context;

        public DorverenPermissions(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Only Notify is handled, and any other value returns false. When the check fails and
        /// prompting is requested, the result is whatever PromptForNotifications returns.
        /// </summary>
        public bool GetPermission(TalteNor.Interfaces.DorverenPermissions permission, bool promptForPermissionIfNotAllowed = false)
        {
            try
            {
                var status = false;
                switch (permission)
                {
                    case Interfaces.DorverenPermissions.Notify:
                        status = GetNotificationPermission();
                        if (!status & promptForPermissionIfNotAllowed)
                        {
                            status = PromptForNotifications();
                        }
                        return status;

                    default:
                        return status;



                }
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex.Message + System.Environment.NewLine + ex.StackTrace,true);
				return false;
            }



        }

        bool PromptForNotifications()
        {
            try
            {
                

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A synchronous check that never prompts.
        /// </summary>
        bool GetNotificationPermission()
        {

            if ((int)Android.OS.Build.VERSION.SdkInt < 33)
                return true;

            if (context.CheckSelfPermission(Android.Manifest.Permission.PostNotifications) != Permission.Granted)
                return false;

            return true;
        }

        public void ShowApplicationSettings()
        {
            try
            {

             
                // The "package:" URI points at this app's own details screen.
                context.StartActivity(new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings,
                                          Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName)));

            }
            catch (Exception ex)
            {
				DorverenHelper.DorverenDebug(ex.Message + System.Environment.NewLine + ex.StackTrace, true);
			}
        }

		/// <summary>
		/// Async overload for callers that can await. The status returned by RequestAsync replaces
		/// the checked one, so a refusal in the system dialog is what the caller gets.
		/// </summary>
		public async Task<PermissionStatus> GetNotificationPermission(bool promptForPermissionIfNotAllowed = false)
		{
			if ((int)Android.OS.Build.VERSION.SdkInt < 33)
				return PermissionStatus.Granted;

			var status = await Permissions.CheckStatusAsync<Permissions.PostNotification>();

			if (status != PermissionStatus.Granted && promptForPermissionIfNotAllowed)
			{
				var request = await Permissions.RequestAsync<Permissions.PostNotification>();
				status = request;

			}
			return status;
		}


	}
}
