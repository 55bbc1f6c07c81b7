// Stands in for the Android part of .NET MAUI that makes and shows the app's window
// (MauiAppCompatActivity's window creation and the handlers of the application, the window and
// the pages): the window is made as MAUI's platform makes it, through IApplication.CreateWindow with
// an activation state over the app's services, and gets the window lifecycle calls (Created,
// Activated) that the activity gives it. There are no platform views: the application and the
// window get a handler that only carries the MauiContext, and each page of the window is marked
// platform-enabled, as a page is once its handler exists; the host's text screen draws them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;

namespace TalteNor.Host;

public static class HostWindow
{
	// MAUI's keys for the alert, action sheet and prompt delegates a platform may register
	// (AlertManager.DisplayAlertServiceKey and its siblings, internal to MAUI).
	const string DisplayAlertKey = "Microsoft.Maui.Controls.DisplayAlert";
	const string DisplayActionSheetKey = "Microsoft.Maui.Controls.DisplayActionSheet";
	const string DisplayPromptKey = "Microsoft.Maui.Controls.DisplayPrompt";

	/// <summary>
	/// Makes the app's window, as MAUI's Android activity does when it is created: the window is
	/// added to Application.Windows (its page appears) and is told it was created.
	/// </summary>
	public static Window Create(IPlatformApplication platformApplication, HostDialogs dialogs)
	{
		var application = (Application)platformApplication.Application;
		var services = new HostServices(platformApplication.Services);
		services.AddKeyed<Func<Page, AlertArguments, Task<bool>>>(DisplayAlertKey, dialogs.ShowAlert);
		services.AddKeyed<Func<Page, ActionSheetArguments, Task<string>>>(DisplayActionSheetKey, dialogs.ShowActionSheet);
		services.AddKeyed<Func<Page, PromptArguments, Task<string>>>(DisplayPromptKey, dialogs.ShowPrompt);
		var context = new MauiContext(services);

		if (application.Handler == null)
			application.Handler = new HostElementHandler(context);

		var window = (Window)((IApplication)application).CreateWindow(new ActivationState(context));
		// Pages made part of the window from now on are enabled before they appear.
		window.DescendantAdded += (_, e) => EnablePages(e.Element);
		window.ModalPushing += (_, e) => EnablePages(e.Modal);
		EnablePages(window);

		window.Handler = new HostElementHandler(context);
		// MAUI subscribes the window's alert manager when the page's handler arrives; the page has
		// none here, so the host subscribes it, and MAUI finds the delegates above.
		var alertManager = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(window)!;
		alertManager.GetType().GetMethod("Subscribe", Type.EmptyTypes)!.Invoke(alertManager, null);

		((IWindow)window).Created();
		return window;
	}

	/// <summary>The activity was resumed and has focus: the window is activated.</summary>
	public static void Activate(Window window)
	{
		if (!window.IsActivated)
			((IWindow)window).Activated();
	}

	/// <summary>
	/// The activity finished: Android pauses, stops and destroys it, and MAUI's activity tells the
	/// window in turn (deactivated, stopped, destroying).
	/// </summary>
	public static void Close(Window window, Android.App.Activity activity)
	{
		try {
			if (window.IsActivated)
				((IWindow)window).Deactivated();
			((IWindow)window).Stopped();
			activity.PerformDestroy();
			((IWindow)window).Destroying();
		} catch (Exception e) {
			Console.Error.WriteLine($"[host] closing the app failed: {e}");
		}
	}

	/// <summary>Marks each page in and under the element platform-enabled, as its handler would.</summary>
	public static void EnablePages(Element? element)
	{
		if (element == null)
			return;
		if (element is Page page && !page.IsPlatformEnabled)
			page.IsPlatformEnabled = true;
		foreach (var child in ((IElementController)element).LogicalChildren.ToArray())
			EnablePages(child);
	}

	/// <summary>A handler with no platform view: it gives its element the app's MauiContext.</summary>
	sealed class HostElementHandler : IElementHandler
	{
		public HostElementHandler(IMauiContext context)
		{
			MauiContext = context;
		}

		public object? PlatformView => null;
		public IElement? VirtualView { get; private set; }
		public IMauiContext? MauiContext { get; private set; }

		public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
		public void SetVirtualView(IElement view) => VirtualView = view;
		public void UpdateValue(string property) { }
		public void Invoke(string command, object? args = null) { }
		public void DisconnectHandler() => VirtualView = null;
	}

	/// <summary>
	/// The app's services, with the platform's own beside them: keyed services, and the animation
	/// manager, whose ticker fires on the UI thread as Android's does.
	/// </summary>
	sealed class HostServices : IServiceProvider, IKeyedServiceProvider
	{
		readonly IServiceProvider app;
		readonly Dictionary<(Type, string), object> keyed = new();
		readonly IAnimationManager animations = new AnimationManager(new HostTicker());

		public HostServices(IServiceProvider app)
		{
			this.app = app;
		}

		public void AddKeyed<T>(string key, T service) where T : class => keyed[(typeof(T), key)] = service;

		public object? GetService(Type serviceType) =>
			serviceType == typeof(IAnimationManager) ? animations : app.GetService(serviceType);

		public object? GetKeyedService(Type serviceType, object? serviceKey)
		{
			if (serviceKey is string key && keyed.TryGetValue((serviceType, key), out var service))
				return service;
			return (app as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);
		}

		public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
			GetKeyedService(serviceType, serviceKey)
			?? throw new InvalidOperationException($"No service for type '{serviceType}' with key '{serviceKey}' has been registered.");
	}

	/// <summary>
	/// The animation frames, on the UI thread as Android's choreographer gives them. MAUI's own
	/// ticker fires on a timer's thread, where its animation manager races the UI thread's (a new
	/// animation could be left with the ticker stopped, and its awaiter waited until another came).
	/// </summary>
	sealed class HostTicker : Ticker
	{
		readonly IDispatcherTimer timer = Dispatcher.GetForCurrentThread()!.CreateTimer();

		public HostTicker()
		{
			timer.Interval = TimeSpan.FromMilliseconds(1000.0 / MaxFps);
			timer.Tick += (_, _) => Fire?.Invoke();
		}

		public override bool IsRunning => timer.IsRunning;
		public override void Start() => timer.Start();
		public override void Stop() => timer.Stop();
	}
}
