// Stand-in for Plugin.FirebasePushNotifications.FirebasePushNotificationTokenEventArgs (package not
// served here): the device's new push token.
using System;

namespace Plugin.FirebasePushNotifications;

public class FirebasePushNotificationTokenEventArgs : EventArgs
{
    public FirebasePushNotificationTokenEventArgs(string token) => Token = token;

    public string Token { get; }
}
