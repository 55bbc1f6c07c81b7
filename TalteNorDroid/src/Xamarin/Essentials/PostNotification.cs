/*
 * Defines a Xamarin.Essentials permission for Android's notification-posting permission, usable
 * with Permissions.CheckStatusAsync and RequestAsync.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using AndroidX.Core.Content;
using Plugin.FirebasePushNotification;
using Xamarin.Essentials;
using System.Collections.Generic;
using static Android.Provider.DocumentsContract;


namespace Xamarin.Essentials
{
    public class PostNotification : Permissions.BasePlatformPermission
    {
        /// <summary>
        /// The true flag marks it as a runtime permission that the base class requests from the
        /// user.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
        new List<(string androidPermission, bool isRuntime)>
        {
                (Manifest.Permission.PostNotifications, true)
        }.ToArray();
    }
}
