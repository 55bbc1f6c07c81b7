// Stand-in for Plugin.FirebasePushNotifications.FirebasePushNotificationResponseEventArgs (package
// not served here): the data of a notification the user opened.
using System;
using System.Collections.Generic;

namespace Plugin.FirebasePushNotifications;

public class FirebasePushNotificationResponseEventArgs : EventArgs
{
    public FirebasePushNotificationResponseEventArgs(IDictionary<string, object> data) => Data = data;

    public IDictionary<string, object> Data { get; }
}
