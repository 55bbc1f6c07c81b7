// Stands in for the Android build of .NET MAUI: Microsoft.Maui.MauiApplication, the Android
// application that builds the MauiApp. As in MAUI, OnCreate (called by the host, as Android calls
// it) builds the app through CreateMauiApp and makes it IPlatformApplication.Current; its activity
// callbacks make a created activity the current one and raise the AndroidLifecycle.OnCreate events.
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;

namespace Microsoft.Maui
{
	public abstract class MauiApplication : Application, IPlatformApplication
	{
		protected MauiApplication (IntPtr handle, JniHandleOwnership ownership)
			: base (handle, ownership)
		{
			Current = this;
			IPlatformApplication.Current = this;
		}

		protected abstract MauiApp CreateMauiApp ();

		public static MauiApplication Current { get; private set; } = null!;

		public IServiceProvider Services { get; protected set; } = null!;

		public IApplication Application { get; protected set; } = null!;

		public override void OnCreate ()
		{
			RegisterActivityLifecycleCallbacks (new ActivityLifecycleCallbacks ());

			var mauiApp = CreateMauiApp ();
			Services = mauiApp.Services;
			IPlatformApplication.Current = this;
			Application = Services.GetRequiredService<IApplication> ();

			base.OnCreate ();
		}

		public class ActivityLifecycleCallbacks : Java.Lang.Object, IActivityLifecycleCallbacks
		{
			public void OnActivityCreated (Activity activity, Bundle? savedInstanceState)
			{
				ApplicationModel.Platform.Init (activity, savedInstanceState);
				Current.Services?.GetService<ILifecycleEventService> ()?
					.InvokeEvents<AndroidLifecycle.OnCreate> (nameof (AndroidLifecycle.OnCreate), del => del (activity, savedInstanceState));
			}

			public void OnActivityStarted (Activity activity)
			{
			}

			public void OnActivityResumed (Activity activity)
			{
			}

			public void OnActivityPaused (Activity activity)
			{
			}

			public void OnActivityStopped (Activity activity)
			{
			}

			public void OnActivitySaveInstanceState (Activity activity, Bundle outState)
			{
			}

			public void OnActivityDestroyed (Activity activity)
			{
			}
		}
	}
}
