// Stand-in for Plugin.FirebasePushNotifications.FirebasePushNotificationOptions (package not served
// here): whether the service registers by itself at start, where it keeps notifications nobody
// listens for yet, and the Android settings.
using Plugin.FirebasePushNotifications.Model.Queues;
using Plugin.FirebasePushNotifications.Platforms;

namespace Plugin.FirebasePushNotifications;

public class FirebasePushNotificationOptions
{
    public bool AutoInitEnabled { get; set; } = true;

    public IQueueFactory? QueueFactory { get; set; }

    public FirebasePushNotificationAndroidOptions Android { get; } = new();
}
