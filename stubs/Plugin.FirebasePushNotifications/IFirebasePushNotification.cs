// Stand-in for Plugin.FirebasePushNotifications.IFirebasePushNotification (package not served
// here): the device's push registration, its token and the notifications that reach the app.
using System;
using System.Threading.Tasks;

namespace Plugin.FirebasePushNotifications;

public interface IFirebasePushNotification
{
    string? Token { get; }

    event EventHandler<FirebasePushNotificationTokenEventArgs>? TokenRefreshed;
    event EventHandler<FirebasePushNotificationDataEventArgs>? NotificationReceived;
    event EventHandler<FirebasePushNotificationResponseEventArgs>? NotificationOpened;

    Task RegisterForPushNotificationsAsync();

    void SubscribeTopic(string topic);
}
