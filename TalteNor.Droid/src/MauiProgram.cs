/*
 * Builds the Android MAUI app. Platform handler tweaks are registered first. Firebase push
 * notifications are configured next, before the shared app, the service registrations and the
 * lifecycle hooks are added. Notifications use a persistent queue, open MainActivity and go
 * through one default channel.
 */
using Android.App;

using TalteNor;

using Plugin.FirebasePushNotifications;
using Plugin.FirebasePushNotifications.Model.Queues;
using Plugin.FirebasePushNotifications.Platforms.Channels;

namespace TalteNor.Droid;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {

		// Runs before the builder exists. The entries are appended to static mappers, so they
		// apply to every handler of those types that is created afterwards.
		AndroidHandlers();
        var builder = MauiApp.CreateBuilder();
        builder.UseFirebasePushNotifications(o =>
        {
                    o.AutoInitEnabled = false;
                    o.QueueFactory = new PersistentQueueFactory();
                    o.Android.NotificationActivityType = typeof(MainActivity);
                    o.Android.NotificationChannels = GetChannels().ToArray();
        })
                    .UseSharedMauiApp()
                    .ConfigureServices()
                    .LifeCycleEvents();
        return builder.Build();
    }

    /// <summary>
    /// Yields a single channel, marked as the default and shown publicly on the lock screen.
    /// </summary>
    private static IEnumerable<NotificationChannelRequest> GetChannels()
    {
        yield return new NotificationChannelRequest
        {
            ChannelId = "brasatix_notification",
            ChannelName = "ZenmeTro Channel",
            Description = "The default notification channel",
            LockscreenVisibility = NotificationVisibility.Public,
            IsDefault = true
        };
    }
    private static void AndroidHandlers()
	{
		// Sets the text-selection highlight colour on the native TextView of every Entry.
		Microsoft.Maui.Handlers.EntryHandler.Mapper.AppendToMapping("IView", (h, v) =>
		{
                ((Android.Widget.TextView)h.PlatformView).SetHighlightColor(Android.Graphics.Color.ParseColor("#0061AA"));
               
		});

            // Each NoUnderline mapping makes the background tint transparent, which hides the line
            // Android draws under these input views. The same key is used on each handler type's
            // own mapper.
            Microsoft.Maui.Handlers.EntryHandler.Mapper.AppendToMapping("NoUnderline", (h, v) =>
            {
                _ = ((Android.Views.View)h.PlatformView).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
            });

            Microsoft.Maui.Handlers.PickerHandler.Mapper.AppendToMapping("NoUnderline", (h, v) =>
            {
                ((Android.Views.View)h.PlatformView).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
            });
            Microsoft.Maui.Handlers.EditorHandler.Mapper.AppendToMapping("NoUnderline", (h, v) =>
            {
                ((Android.Views.View)h.PlatformView).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
            });
            Microsoft.Maui.Handlers.DatePickerHandler.Mapper.AppendToMapping("NoUnderline", (h, v) =>
            {
                ((Android.Views.View)h.PlatformView).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
            });
            Microsoft.Maui.Handlers.TimePickerHandler.Mapper.AppendToMapping("NoUnderline", (h, v) =>
            {
                ((Android.Views.View)h.PlatformView).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Transparent);
            });
        }
}
