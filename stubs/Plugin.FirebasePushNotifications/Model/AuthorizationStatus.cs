// Stand-in for Plugin.FirebasePushNotifications.Model.AuthorizationStatus (package not served
// here): the user's answer on notifications.
namespace Plugin.FirebasePushNotifications.Model;

public enum AuthorizationStatus
{
    NotDetermined,
    Denied,
    Authorized,
}
