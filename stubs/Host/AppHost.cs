// Stands in for Android running the app: the UI thread's loop, the screen (TextScreen), the
// touch screen and keys (typed commands), the status bar's notifications, and the push channel.
// Each command runs on the UI thread; then the loop runs the work it caused (async continuations,
// dispatched calls) until the app is idle (no work for a moment and no HTTP request in flight) or
// a time limit passes, and prints the screen. While waiting for a command the loop keeps running
// the app's work, and prints the screen again when it changed.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.Activity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Plugin.FirebasePushNotifications;
using MauiWindow = Microsoft.Maui.Controls.Window;

namespace TalteNor.Host;

public sealed class AppHost : IDisposable
{
	public const string Help =
		"commands: tap N | type N TEXT | enter N (the keyboard's return key) | back | show\n" +
		"          notify {JSON data} (a push notification arrives) | notify-tap {JSON data} (one is tapped) | help | quit";

	static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(250);
	static readonly TimeSpan MaxSettle = TimeSpan.FromSeconds(20);
	// A change this soon after a command is printed at once; a later one (a timer's) is only noted.
	static readonly TimeSpan AutoShow = TimeSpan.FromSeconds(10);

	readonly HostDispatcher dispatcher;
	readonly HostDialogs dialogs = new();
	readonly TextScreen screen = new();
	readonly ConcurrentQueue<string?> input = new();
	readonly ActivityListener httpListener;
	int httpInFlight;
	IReadOnlyList<ScreenAction> printedActions = Array.Empty<ScreenAction>();
	string printed = "";
	int startedActivitiesSeen;
	MauiWindow? window;
	ComponentActivity? activity;

	public AppHost(HostDispatcher dispatcher)
	{
		this.dispatcher = dispatcher;
		// HTTP requests in flight (HttpClient's activities) keep the app from counting as idle. The
		// activities exist for this count only: the app's requests carry no trace headers for them.
		DistributedContextPropagator.Current = DistributedContextPropagator.CreateNoOutputPropagator();
		httpListener = new ActivityListener {
			ShouldListenTo = source => source.Name == "System.Net.Http",
			Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.PropagationData,
			ActivityStarted = _ => Interlocked.Increment(ref httpInFlight),
			ActivityStopped = _ => {
				Interlocked.Decrement(ref httpInFlight);
				dispatcher.Wake();
			},
		};
		ActivitySource.AddActivityListener(httpListener);
	}

	public HostDialogs Dialogs => dialogs;

	public MauiWindow Window => window ?? throw new InvalidOperationException("The window is not made yet.");

	/// <summary>Makes the app's window (HostWindow.Create) and lays it out (HostLayout).</summary>
	public MauiWindow CreateWindow(IPlatformApplication application)
	{
		window = HostWindow.Create(application, dialogs);
		dispatcher.AfterWork = () => HostLayout.Layout(Window);
		HostLayout.Layout(window);
		return window;
	}

	/// <summary>The activity was created and is resumed: it gets the keys, and the window is activated.</summary>
	public void Resume(ComponentActivity activity)
	{
		this.activity = activity;
		HostWindow.Activate(Window);
	}

	/// <summary>Runs the app's work until it is idle or the time limit passes.</summary>
	public void Settle()
	{
		var total = Stopwatch.StartNew();
		do {
			dispatcher.RunUntilIdle(Quiet, MaxSettle - total.Elapsed);
			if (Volatile.Read(ref httpInFlight) <= 0)
				return;
			dispatcher.WaitForWork(Quiet);
		} while (total.Elapsed < MaxSettle);
	}

	/// <summary>Draws the screen and prints it; its numbers are the ones commands use.</summary>
	public string Show()
	{
		try {
			Render();
		} catch (Exception e) {
			Console.Out.WriteLine($"[host] drawing the screen failed: {e}");
		}
		printed = screen.Text;
		printedActions = screen.Actions.ToArray();
		Console.Out.Write(printed);
		Console.Out.Flush();
		return printed;
	}

	void Render()
	{
		ReportStartedActivities();
		HostLayout.Layout(Window);
		screen.Render(Window, dialogs, Notifications());
	}

	/// <summary>
	/// Prints the screen, then reads commands until quit or the end of the input, and returns the
	/// program's exit code.
	/// </summary>
	public int Run(TextReader reader)
	{
		var thread = new Thread(() => {
			string? line;
			while ((line = reader.ReadLine()) != null) {
				input.Enqueue(line);
				dispatcher.Wake();
			}
			input.Enqueue(null);
			dispatcher.Wake();
		}) { IsBackground = true, Name = "input" };
		thread.Start();

		Settle();
		Show();
		var dirty = false;
		var noted = false;
		var sinceWork = Stopwatch.StartNew();
		var sinceCommand = Stopwatch.StartNew();
		while (true) {
			if (input.TryDequeue(out var line)) {
				if (line == null)
					return 0;
				// A typed command shows on the terminal already; one read from a file or pipe does not.
				if (Console.IsInputRedirected)
					Console.Out.WriteLine($"> {line}");
				if (!Execute(line))
					return 0;
				if (activity?.IsFinishing == true) {
					HostLog.Device("the app's activity finished (back from its first page): the app is closed");
					HostWindow.Close(Window, activity);
					return 0;
				}
				Settle();
				Show();
				dirty = false;
				noted = false;
				sinceCommand.Restart();
				continue;
			}
			dispatcher.WaitForWork(Quiet);
			if (dispatcher.RunPending()) {
				dirty = true;
				sinceWork.Restart();
			} else if (dirty && sinceWork.Elapsed >= Quiet && Volatile.Read(ref httpInFlight) <= 0) {
				dirty = false;
				try {
					Render();
				} catch (Exception) {
					// Show reports it.
				}
				if (screen.Text != printed && sinceCommand.Elapsed < AutoShow) {
					Console.Out.WriteLine("(the screen changed)");
					Show();
				} else if (screen.Text != printed && !noted) {
					Console.Out.WriteLine("(the screen changed; show prints it)");
					noted = true;
				}
			}
		}
	}

	/// <summary>Carries out one command; false means quit.</summary>
	public bool Execute(string line)
	{
		var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		var verb = parts.Length > 0 ? parts[0].ToLowerInvariant() : "show";
		var rest = parts.Length > 1 ? parts[1] : "";
		try {
			switch (verb) {
			case "quit":
			case "exit":
				return false;
			case "show":
				break;
			case "help":
			case "?":
				Console.Out.WriteLine(Help);
				break;
			case "tap":
				Tap(rest);
				break;
			case "type":
				TypeText(rest);
				break;
			case "enter":
				Enter(rest);
				break;
			case "back":
				Back();
				break;
			case "notify":
				var received = PushData(rest);
				// Android hands a push message to the app on a worker thread, not the UI thread.
				Task.Run(() => PushManager().HandleNotificationReceived(received)).GetAwaiter().GetResult();
				break;
			case "notify-tap":
				PushManager().HandleNotificationOpened(PushData(rest));
				break;
			default:
				Console.Out.WriteLine($"unknown command \"{verb}\"; {Help}");
				break;
			}
		} catch (HostCommandException e) {
			Console.Out.WriteLine(e.Message);
		} catch (Exception e) {
			Console.Out.WriteLine($"[host] the command failed: {e}");
		}
		return true;
	}

	ScreenAction Action(string number)
	{
		if (!int.TryParse(number, out var n) || n < 1 || n > printedActions.Count)
			throw new HostCommandException($"there is no element [{number}] on the screen (1 to {printedActions.Count})");
		var action = printedActions[n - 1];
		if (action.Element is Microsoft.Maui.Controls.VisualElement { IsEnabled: false })
			throw new HostCommandException($"[{n}] is disabled");
		return action;
	}

	void Tap(string rest)
	{
		var action = Action(rest.Trim());
		if (action.Tap == null)
			throw new HostCommandException(action.Type != null ? "that is a text field: type N TEXT" : "that cannot be tapped");
		action.Tap();
	}

	void TypeText(string rest)
	{
		var parts = rest.Split(' ', 2);
		var action = Action(parts[0]);
		if (action.Type == null)
			throw new HostCommandException("that is not a text field you can type into");
		action.Type(parts.Length > 1 ? parts[1] : "");
	}

	void Enter(string rest)
	{
		var action = Action(rest.Trim());
		if (action.Enter == null)
			throw new HostCommandException("that is not a text field with a return key");
		action.Enter();
	}

	/// <summary>
	/// The back key: a dialog shown over the app is cancelled; an open flyout (drawer) is closed, as
	/// Android's drawer takes the back key first; otherwise the activity's back dispatcher gets it
	/// (MauiAppCompatActivity gives it to the window first).
	/// </summary>
	void Back()
	{
		if (dialogs.Top is { } dialog) {
			dialog.Cancel?.Invoke();
			return;
		}
		if (Window.Navigation.ModalStack.Count == 0 && Window.Page is Microsoft.Maui.Controls.FlyoutPage { IsPresented: true } flyout) {
			flyout.IsPresented = false;
			return;
		}
		if (activity == null)
			throw new HostCommandException("there is no activity to take the back key");
		activity.OnBackPressedDispatcher.OnBackPressed();
	}

	static FirebasePushNotificationManager PushManager() =>
		IPlatformApplication.Current?.Services.GetService<FirebasePushNotificationManager>()
		?? throw new HostCommandException("the app has no push notification service");

	// A push message's data: a JSON object; its values reach the app as strings, as FCM's do.
	static Dictionary<string, object> PushData(string json)
	{
		JsonDocument document;
		try {
			document = JsonDocument.Parse(string.IsNullOrWhiteSpace(json) ? "{}" : json);
		} catch (JsonException e) {
			throw new HostCommandException($"the data must be a JSON object, e.g. {{\"message\":\"Hello\"}}: {e.Message}");
		}
		using (document) {
			if (document.RootElement.ValueKind != JsonValueKind.Object)
				throw new HostCommandException("the data must be a JSON object, e.g. {\"message\":\"Hello\"}");
			return document.RootElement.EnumerateObject().ToDictionary(
				p => p.Name,
				p => (object)(p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()! : p.Value.GetRawText()));
		}
	}

	// The status bar: the notifications the app posted. Tapping one removes it and hands its
	// intent to the running activity, as Android does for an activity already on top.
	IEnumerable<(string, Action)> Notifications()
	{
		if (activity?.GetSystemService(Context.NotificationService) is not NotificationManager manager)
			yield break;
		foreach (var (id, notification) in manager.Posted.ToArray()) {
			var title = notification.Extras.GetString(Notification.ExtraTitle);
			var body = notification.Extras.GetString(Notification.ExtraText);
			var intent = notification.ContentIntent?.Intent;
			yield return ($"{title} — {body}", () => {
				manager.Cancel(id);
				if (intent != null)
					activity.PerformNewIntent(intent);
			});
		}
	}

	void ReportStartedActivities()
	{
		var started = Context.StartedActivities;
		for (; startedActivitiesSeen < started.Count; startedActivitiesSeen++) {
			var intent = started[startedActivitiesSeen];
			var target = intent.ChooserTarget ?? intent;
			var what = string.Join(" ", new[] {
				intent.ChooserTarget != null ? "a chooser for" : null,
				target.Action, target.ComponentType?.Name, target.Data?.ToString(), target.Type,
			}.Where(s => !string.IsNullOrEmpty(s)));
			HostLog.Device($"would start an activity: {what}");
		}
	}

	public void Dispose() => httpListener.Dispose();
}

/// <summary>A command that cannot be carried out as typed; its message says why.</summary>
public sealed class HostCommandException : Exception
{
	public HostCommandException(string message)
		: base(message)
	{
	}
}
