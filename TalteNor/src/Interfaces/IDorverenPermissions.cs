/*
 * Declares an enum that names the notification and SMS permissions, and a contract that checks
 * them and opens the app's settings. The notification check is async and returns a
 * Xamarin.Essentials PermissionStatus.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace TalteNor.Interfaces
{
    public enum DorverenPermissions
    {
        Notification,
        SMS
    }

    public interface IDorverenPermissions
    {
        Task<PermissionStatus> GetNotificationPermission(bool promptForPermissionIfNotAllowed = false);
        void ShowApplicationSettings();
        /// <summary>
        /// The check is synchronous and returns a bool. If the prompt flag is left out, false is
        /// passed.
        /// </summary>
        bool GetPermission(DorverenPermissions permission, bool promptForPermissionIfNotAllowed = false);
    }
}
