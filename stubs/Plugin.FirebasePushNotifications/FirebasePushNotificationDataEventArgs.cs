// Stand-in for Plugin.FirebasePushNotifications.FirebasePushNotificationDataEventArgs (package not
// served here): the data of a notification that reached the app.
using System;
using System.Collections.Generic;

namespace Plugin.FirebasePushNotifications;

public class FirebasePushNotificationDataEventArgs : EventArgs
{
    public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data) => Data = data;

    public IDictionary<string, object> Data { get; }
}
