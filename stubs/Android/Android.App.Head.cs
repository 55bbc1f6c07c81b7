// Stands in for Android: the android.app classes of Mono.Android that the Android head (TalteNor.Droid) and
// MAUI's Android entry classes call: the activity and application with the lifecycle calls that
// Android makes, dialogs, notifications and the night-mode setting. There is no screen, status bar
// or Java VM here: what would be shown or posted is remembered, so the host program can show it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class ActivityAttribute : Attribute
	{
		public string? Theme { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool MainLauncher { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
		public string? Value { get; set; }
	}

	/// <summary>
	/// An activity. Android creates it and calls its lifecycle methods; here the host program does,
	/// through Attach and the Perform* methods (Android's own are hidden from apps).
	/// </summary>
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		Android.Views.Window? window;

		public Activity ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Application? Application { get; private set; }

		public Android.Views.Window? Window => window ??= new Android.Views.Window (this);

		public override Context? ApplicationContext => Application;

		public bool IsFinishing { get; private set; }

		/// <summary>The host's part: ties the activity to its application before it is created.</summary>
		public void Attach (Application application)
		{
			Application = application;
		}

		/// <summary>The host's part: creates the activity, as Android does when it starts it.</summary>
		public void PerformCreate (Bundle? savedInstanceState) => OnCreate (savedInstanceState);

		/// <summary>The host's part: hands a new intent to the running activity.</summary>
		public void PerformNewIntent (Intent? intent) => OnNewIntent (intent);

		/// <summary>The host's part: destroys the activity.</summary>
		public void PerformDestroy () => OnDestroy ();

		/// <summary>As on Android, tells the application's lifecycle callbacks that the activity was created.</summary>
		protected virtual void OnCreate (Bundle? savedInstanceState)
		{
			Application?.DispatchActivityCreated (this, savedInstanceState);
		}

		protected virtual void OnNewIntent (Intent? intent)
		{
		}

		protected virtual void OnDestroy ()
		{
			Application?.DispatchActivityDestroyed (this);
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void Finish ()
		{
			IsFinishing = true;
		}
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : ContextWrapper
	{
		readonly List<IActivityLifecycleCallbacks> lifecycleCallbacks = new List<IActivityLifecycleCallbacks> ();

		public Application ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override Context? ApplicationContext => this;

		public virtual void OnCreate ()
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks? callback)
		{
			if (callback != null)
				lifecycleCallbacks.Add (callback);
		}

		internal void DispatchActivityCreated (Activity activity, Bundle? savedInstanceState)
		{
			foreach (var c in lifecycleCallbacks.ToArray ())
				c.OnActivityCreated (activity, savedInstanceState);
		}

		internal void DispatchActivityDestroyed (Activity activity)
		{
			foreach (var c in lifecycleCallbacks.ToArray ())
				c.OnActivityDestroyed (activity);
		}

		[Register ("android/app/Application$ActivityLifecycleCallbacks", "", "")]
		public partial interface IActivityLifecycleCallbacks : IJavaObject, IJavaPeerable
		{
			void OnActivityCreated (Activity activity, Bundle? savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}

	/// <summary>A dialog. Showing one puts it in Showing, where the host program finds it.</summary>
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object
	{
		static readonly List<Dialog> showing = new List<Dialog> ();

		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>The dialogs shown and not dismissed, oldest first.</summary>
		public static IReadOnlyList<Dialog> Showing => showing;

		public bool IsShowing => showing.Contains (this);

		public virtual void Show ()
		{
			if (!showing.Contains (this))
				showing.Add (this);
		}

		public virtual void Dismiss ()
		{
			showing.Remove (this);
		}

		public event EventHandler? CancelEvent;

		/// <summary>Cancels the dialog, as the back key does: the dialog closes and CancelEvent is raised.</summary>
		public virtual void Cancel ()
		{
			Dismiss ();
			CancelEvent?.Invoke (this, EventArgs.Empty);
		}
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Dialog
	{
		readonly Dictionary<DialogButtonType, (string? Text, EventHandler<DialogClickEventArgs>? Handler)> buttons;

		AlertDialog (Builder builder)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Title = builder.title;
			Message = builder.message;
			buttons = new Dictionary<DialogButtonType, (string?, EventHandler<DialogClickEventArgs>?)> (builder.buttons);
		}

		public string? Title { get; }
		public string? Message { get; }

		/// <summary>The text of each button the dialog has.</summary>
		public IReadOnlyDictionary<DialogButtonType, string?> ButtonTexts
		{
			get {
				var texts = new Dictionary<DialogButtonType, string?> ();
				foreach (var b in buttons)
					texts [b.Key] = b.Value.Text;
				return texts;
			}
		}

		/// <summary>Presses a button, as a tap on it does: the dialog closes and the button's handler runs.</summary>
		public void Click (DialogButtonType which)
		{
			if (!buttons.TryGetValue (which, out var b))
				return;
			Dismiss ();
			b.Handler?.Invoke (this, new DialogClickEventArgs ((int) which));
		}

		[Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			internal string? title;
			internal string? message;
			internal readonly Dictionary<DialogButtonType, (string? Text, EventHandler<DialogClickEventArgs>? Handler)> buttons =
				new Dictionary<DialogButtonType, (string?, EventHandler<DialogClickEventArgs>?)> ();

			public Builder (Context? context)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}

			public Builder SetTitle (string? title)
			{
				this.title = title;
				return this;
			}

			public Builder SetMessage (string? message)
			{
				this.message = message;
				return this;
			}

			public Builder SetPositiveButton (string? text, EventHandler<DialogClickEventArgs>? handler)
			{
				buttons [DialogButtonType.Positive] = (text, handler);
				return this;
			}

			public Builder SetNegativeButton (string? text, EventHandler<DialogClickEventArgs>? handler)
			{
				buttons [DialogButtonType.Negative] = (text, handler);
				return this;
			}

			public Builder SetNeutralButton (string? text, EventHandler<DialogClickEventArgs>? handler)
			{
				buttons [DialogButtonType.Neutral] = (text, handler);
				return this;
			}

			public AlertDialog Create () => new AlertDialog (this);
		}
	}

	public partial class Notification
	{
		public const string ExtraTitle = "android.title";
		public const string ExtraText = "android.text";

		public Notification ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public string? ChannelId { get; set; }
		public int Icon { get; set; }
		public PendingIntent? ContentIntent { get; set; }
		public Bundle Extras { get; set; } = new Bundle ();
	}

	/// <summary>The status bar's notifications. Nothing is drawn here: posted notifications are kept by id.</summary>
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public partial class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Device = new NotificationManager ();

		readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification> ();

		NotificationManager ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		/// <summary>The notifications posted and not cancelled, by id.</summary>
		public IReadOnlyDictionary<int, Notification> Posted => posted;

		/// <summary>As on Android, a notification with the id of a posted one replaces it.</summary>
		public void Notify (int id, Notification? notification)
		{
			if (notification != null)
				posted [id] = notification;
		}

		public void Cancel (int id)
		{
			posted.Remove (id);
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		Mutable = 0x02000000,
		Immutable = 0x04000000,
		UpdateCurrent = 0x08000000,
		CancelCurrent = 0x10000000,
		NoCreate = 0x20000000,
		OneShot = 0x40000000,
	}

	public sealed partial class PendingIntent
	{
		PendingIntent (Intent intent, PendingIntentFlags flags)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Intent = intent;
			Flags = flags;
		}

		/// <summary>The intent it starts an activity with (Android keeps this to the system).</summary>
		public Intent? Intent { get; }

		public PendingIntentFlags Flags { get; }

		public static PendingIntent? GetActivity (Context? context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent (intent, flags);
		}
	}

	public enum NotificationVisibility
	{
		Secret = -1,
		Private = 0,
		Public = 1,
	}

	public enum UiNightMode
	{
		Auto = 0,
		No = 1,
		Yes = 2,
		Custom = 3,
	}

	[Register ("android/app/UiModeManager", DoNotGenerateAcw = true)]
	public partial class UiModeManager : Java.Lang.Object
	{
		internal static readonly UiModeManager Device = new UiModeManager ();

		UiModeManager ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		/// <summary>The night mode the application asked for; Auto until it asks.</summary>
		public UiNightMode ApplicationNightMode { get; private set; } = UiNightMode.Auto;

		public void SetApplicationNightMode (int mode)
		{
			ApplicationNightMode = (UiNightMode) mode;
		}
	}
}
