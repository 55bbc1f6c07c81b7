/*
 * Checks that a push message given through the app's command channel becomes a tappable
 * notification, and that the app's requests carry the token its IWafService holds. The second test
 * also checks the settings version and that an unobserved task exception reaches the error log.
 * The nested ServerRequests records each server request begun in this process while it is
 * undisposed.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Http;
using Microsoft.Maui.ApplicationModel;
using SolleVia.Mobile.Data;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class DeviceTests
{
    readonly AppFixture app;

    public DeviceTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void APushMessageIsShownAsANotificationWithItsTitleAndText()
    {
        app.SignIn();
        // The app (NotificationViewModel, MainActivity) posts a status-bar notification from the push data;
        // a picture that can't be downloaded leaves it plain.
        app.Command("notify {\"message\":\"Two for one today\",\"image_url\":\"http://127.0.0.1:1/deal.png\",\"extra_json\":\"{\\\"Title\\\":\\\"Castle deal\\\",\\\"OfferId\\\":701}\"}");
        var screen = app.WaitFor(s => s.Contains("notification:"));
        Assert.Contains("notification: Castle deal — Two for one today", screen);

        // Tapped, it opens the member's offer it carries.
        app.Tap("notification:");
        app.Through("=== LoyaltyDetailNewPage ===");
        Assert.Contains("the fries are on us", app.WaitFor(s => s.Contains("REDEEM")));
    }

    [Fact]
    public void TheServerGetsTheWafTokenWithTheAppsRequestsAndSettingsShowTheAppsVersion()
    {
        var tokens = new ConcurrentBag<string>();
        // Only requests made inside this block are recorded; a request without the header adds an
        // empty string, which the check below rejects.
        using (new ServerRequests(c => tokens.Add(c.Request.Headers["x-aws-waf-token"].ToString()))) {
            app.Home();
            app.Tap("Location Finder");
            app.WaitFor(s => s.Contains("SELECT CASTLE"));
        }
        Assert.NotEmpty(tokens);
        Assert.All(tokens, t => Assert.False(string.IsNullOrEmpty(t)));
        // The token the app holds now must be among those sent.
        Assert.Contains(app.Service<IWafService>().GetToken(), tokens);

        // The settings panel shows the help info's version (TalteNor.Droid's HelpService, from the package).
        app.Home();
        app.Tap("Slide out menu");
        app.WaitFor(s => s.Contains("SETTINGS"));
        var screen = app.Tap("SETTINGS");
        Assert.Contains($"VERSION {AppInfo.Current.VersionString}", screen);

        // A task's exception that nobody observed is written to the error log that HELP shows.
        var lost = $"lost task {Guid.NewGuid():N}";
        LoseTask(lost);
        // Collecting and running finalizers lets the faulted, unreferenced task be finalized,
        // which is when .NET reports its unobserved exception.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        app.Tap("HELP");
        app.Tap("APPLICATION ERROR LOG");
        app.WaitFor(s => s.Contains(lost));
    }

    /// <summary>
    /// Without inlining, the task reference dies with this frame, so the collection in the test can
    /// reclaim it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static void LoseTask(string message)
    {
        var task = Task.Run(() => throw new InvalidOperationException(message));
        // Waits until the task has thrown; otherwise it could still be running when the test
        // collects.
        SpinWait.SpinUntil(() => task.IsCompleted);
    }

    // The requests the ordering server stand-in begins, from ASP.NET Core's diagnostic events.
    sealed class ServerRequests : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>, IDisposable
    {
        /// <summary>
        /// Called on the request's own thread, so the caller collects into a ConcurrentBag.
        /// </summary>
        readonly Action<HttpContext> seen;
        readonly List<IDisposable> subscriptions = new();

        public ServerRequests(Action<HttpContext> seen)
        {
            this.seen = seen;
            // AllListeners reports every listener, existing and later ones, to
            // OnNext(DiagnosticListener).
            subscriptions.Add(DiagnosticListener.AllListeners.Subscribe(this));
        }

        public void OnNext(DiagnosticListener listener)
        {
            // Listeners can be reported from other threads, so adds and Dispose share the lock.
            if (listener.Name == "Microsoft.AspNetCore")
                lock (subscriptions)
                    subscriptions.Add(listener.Subscribe(this));
        }

        public void OnNext(KeyValuePair<string, object> e)
        {
            if (e.Key.EndsWith("HttpRequestIn.Start") && e.Value is HttpContext context)
                seen(context);
        }

        public void Dispose()
        {
            // Disposing both kinds of subscription stops all further callbacks.
            lock (subscriptions)
                subscriptions.ForEach(s => s.Dispose());
        }

        /// <summary>
        /// End and error notifications need no action.
        /// </summary>
        public void OnCompleted() { }
        public void OnError(Exception error) { }
    }
}
