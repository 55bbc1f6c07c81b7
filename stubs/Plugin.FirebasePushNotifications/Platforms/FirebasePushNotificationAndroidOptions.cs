// Stand-in for the Android options of Plugin.FirebasePushNotifications (package not served here):
// the activity a tapped notification opens and the notification channels to create.
using System;
using Plugin.FirebasePushNotifications.Platforms.Channels;

namespace Plugin.FirebasePushNotifications.Platforms;

public class FirebasePushNotificationAndroidOptions
{
    public Type? NotificationActivityType { get; set; }

    public NotificationChannelRequest[] NotificationChannels { get; set; } = Array.Empty<NotificationChannelRequest>();
}
