// Stands in for the Android build of .NET MAUI: the Android lifecycle events of
// Microsoft.Maui.LifecycleEvents (AddAndroid, IAndroidLifecycleBuilder, AndroidLifecycle.OnCreate),
// which the plain net10.0 build lacks. As in MAUI, an event is registered under its delegate's name
// with the app's ILifecycleEventService; MauiApplication raises OnCreate when an activity is created.
using System;
using Android.App;
using Android.OS;

namespace Microsoft.Maui.LifecycleEvents
{
	public static class AndroidLifecycle
	{
		public delegate void OnCreate (Activity activity, Bundle? savedInstanceState);
	}

	public interface IAndroidLifecycleBuilder : ILifecycleBuilder
	{
	}

	public static class AndroidLifecycleExtensions
	{
		public static ILifecycleBuilder AddAndroid (this ILifecycleBuilder builder, Action<IAndroidLifecycleBuilder> configureDelegate)
		{
			configureDelegate?.Invoke (new LifecycleBuilder (builder));
			return builder;
		}

		sealed class LifecycleBuilder : IAndroidLifecycleBuilder
		{
			readonly ILifecycleBuilder builder;

			public LifecycleBuilder (ILifecycleBuilder builder)
			{
				this.builder = builder;
			}

			public void AddEvent<TDelegate> (string eventName, TDelegate action)
				where TDelegate : Delegate
			{
				builder.AddEvent (eventName, action);
			}
		}
	}

	public static class AndroidLifecycleBuilderExtensions
	{
		public static IAndroidLifecycleBuilder OnCreate (this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnCreate del)
		{
			lifecycle.AddEvent (nameof (AndroidLifecycle.OnCreate), del);
			return lifecycle;
		}
	}
}
