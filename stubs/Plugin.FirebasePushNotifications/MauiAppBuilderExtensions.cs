// Stand-in for Plugin.FirebasePushNotifications' UseFirebasePushNotifications (package not served
// here): registers the push service and the notification permissions with the app's services.
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Plugin.FirebasePushNotifications;

public static class MauiAppBuilderExtensions
{
    public static MauiAppBuilder UseFirebasePushNotifications(this MauiAppBuilder builder, Action<FirebasePushNotificationOptions>? configure = null)
    {
        var options = new FirebasePushNotificationOptions();
        configure?.Invoke(options);
        builder.Services.AddSingleton(options);
        builder.Services.AddSingleton(_ => new FirebasePushNotificationManager(options));
        builder.Services.AddSingleton<IFirebasePushNotification>(s => s.GetRequiredService<FirebasePushNotificationManager>());
        builder.Services.AddSingleton<INotificationPermissions, NotificationPermissions>();
        return builder;
    }
}
