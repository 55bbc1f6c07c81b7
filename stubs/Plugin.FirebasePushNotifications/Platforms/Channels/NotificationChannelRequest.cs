// Stand-in for Plugin.FirebasePushNotifications.Platforms.Channels.NotificationChannelRequest
// (package not served here): an Android notification channel to create.
using System;

namespace Plugin.FirebasePushNotifications.Platforms.Channels;

public class NotificationChannelRequest
{
    public string? ChannelId { get; set; }

    public string? ChannelName { get; set; }

    public string? Description { get; set; }

    // Android's NotificationVisibility on a phone; taken as any enum so that this stand-in does not
    // need the Android stand-in.
    public Enum? LockscreenVisibility { get; set; }

    public bool IsDefault { get; set; }
}
