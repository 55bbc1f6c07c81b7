// Stand-in for Plugin.FirebasePushNotifications.INotificationPermissions (package not served
// here): whether the user lets the app show notifications, and asking for it.
using System.Threading.Tasks;
using Plugin.FirebasePushNotifications.Model;

namespace Plugin.FirebasePushNotifications;

public interface INotificationPermissions
{
    Task<AuthorizationStatus> GetAuthorizationStatusAsync();

    Task RequestPermissionAsync();
}
