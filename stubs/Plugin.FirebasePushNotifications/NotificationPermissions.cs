// Stand-in for the notification permission service of Plugin.FirebasePushNotifications (package
// not served here). The user's answer belongs to the device, which is not here: asking grants it.
using System.Threading.Tasks;
using Plugin.FirebasePushNotifications.Model;

namespace Plugin.FirebasePushNotifications;

public class NotificationPermissions : INotificationPermissions
{
    AuthorizationStatus status = AuthorizationStatus.Authorized; // as the device's Essentials permissions: granted

    public Task<AuthorizationStatus> GetAuthorizationStatusAsync() => Task.FromResult(status);

    public Task RequestPermissionAsync()
    {
        status = AuthorizationStatus.Authorized;
        return Task.CompletedTask;
    }
}
