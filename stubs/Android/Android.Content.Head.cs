// Stands in for Android: the android.content members of Mono.Android that the Android head (TalteNor.Droid)
// calls: system services, the app's package, files and preferences, intents and dialog clicks.
// This machine is the device: one notification manager, one night-mode setting, one package
// manager; preferences are kept in memory; an activity started for an intent is only remembered.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string NotificationService = "notification";
		public const string UiModeService = "uimode";

		static readonly List<Intent> startedActivities = new List<Intent> ();
		static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences> ();

		/// <summary>The intents that activities were started for, oldest first; nothing here runs them.</summary>
		public static IReadOnlyList<Intent> StartedActivities => startedActivities;

		public virtual Context? ApplicationContext => this;

		public virtual string? PackageName => PackageManager.AppPackageName;

		public virtual PackageManager? PackageManager => PackageManager.Device;

		public virtual ContentResolver? ContentResolver => ContentResolver.Device;

		public virtual Java.Lang.Object? GetSystemService (string name)
		{
			switch (name) {
			case NotificationService:
				return NotificationManager.Device;
			case UiModeService:
				return UiModeManager.Device;
			default:
				return null;
			}
		}

		/// <summary>The app's own files folder, under the temporary folder of this machine.</summary>
		public virtual Java.IO.File? GetExternalFilesDir (string? type)
		{
			var dir = Path.Combine (Path.GetTempPath (), "android-stand-in", PackageName ?? "app", "files", type ?? "");
			Directory.CreateDirectory (dir);
			return new Java.IO.File (dir);
		}

		public virtual void StartActivity (Intent? intent)
		{
			if (intent != null)
				startedActivities.Add (intent);
		}

		/// <summary>Preferences by name, shared by every context of the app and kept for this run only.</summary>
		public virtual ISharedPreferences? GetSharedPreferences (string? name, FileCreationMode mode)
		{
			lock (preferences) {
				var key = name ?? "";
				if (!preferences.TryGetValue (key, out var p))
					preferences [key] = p = new SharedPreferences ();
				return p;
			}
		}
	}

	[Flags]
	public enum FileCreationMode
	{
		Private = 0,
		WorldReadable = 1,
		WorldWriteable = 2,
		Append = 32768,
	}

	[Register ("android/content/SharedPreferences", "", "")]
	public partial interface ISharedPreferences : IJavaObject, IJavaPeerable
	{
		string? GetString (string? key, string? defValue);
		ISharedPreferencesEditor? Edit ();
	}

	[Register ("android/content/SharedPreferences$Editor", "", "")]
	public partial interface ISharedPreferencesEditor : IJavaObject, IJavaPeerable
	{
		ISharedPreferencesEditor? PutString (string? key, string? value);
		void Apply ();
	}

	/// <summary>Preferences kept in memory. As on Android, an editor's changes land on Apply.</summary>
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		readonly Dictionary<string, string?> values = new Dictionary<string, string?> ();

		public string? GetString (string? key, string? defValue)
		{
			lock (values)
				return values.TryGetValue (key ?? "", out var v) ? v : defValue;
		}

		public ISharedPreferencesEditor? Edit () => new Editor (this);

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences owner;
			readonly Dictionary<string, string?> changes = new Dictionary<string, string?> ();

			public Editor (SharedPreferences owner)
			{
				this.owner = owner;
			}

			public ISharedPreferencesEditor? PutString (string? key, string? value)
			{
				changes [key ?? ""] = value;
				return this;
			}

			public void Apply ()
			{
				lock (owner.values)
					foreach (var c in changes)
						owner.values [c.Key] = c.Value;
			}
		}
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public partial class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Device = new ContentResolver (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);

		protected ContentResolver (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearWhenTaskReset = 0x00080000,
		ClearTop = 0x04000000,
		NewTask = 0x10000000,
	}

	public partial class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		Bundle? extras;

		public Intent ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public Intent (string? action)
			: this ()
		{
			Action = action;
		}

		/// <summary>An intent for one activity class of the app.</summary>
		public Intent (Context? packageContext, Type type)
			: this ()
		{
			ComponentType = type;
		}

		public string? Action { get; set; }

		/// <summary>The activity class the intent names, if it names one.</summary>
		public Type? ComponentType { get; }

		public Android.Net.Uri? Data { get; private set; }

		public string? Type { get; private set; }

		public ActivityFlags Flags { get; private set; }

		/// <summary>A copy of the extras, or null when there are none, as on Android.</summary>
		public Bundle? Extras => extras == null ? null : new Bundle (extras);

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetFlags (ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent PutExtra (string? name, string? value)
		{
			(extras ??= new Bundle ()).PutString (name, value);
			return this;
		}

		public string? GetStringExtra (string? name) => extras?.GetString (name);

		/// <summary>The intent that a chooser offers the user a choice of apps for.</summary>
		public Intent? ChooserTarget { get; private set; }

		public Intent SetData (Android.Net.Uri? data)
		{
			Data = data;
			Type = null;
			return this;
		}

		public Intent SetDataAndType (Android.Net.Uri? data, string? type)
		{
			Data = data;
			Type = type;
			return this;
		}

		public static Intent? CreateChooser (Intent? target, string? title)
		{
			var chooser = new Intent (ActionChooser) { ChooserTarget = target };
			chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}
	}

	[Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public partial class ActivityNotFoundException : Android.Util.AndroidRuntimeException
	{
		public ActivityNotFoundException ()
		{
		}

		public ActivityNotFoundException (string? message)
			: base (message)
		{
		}
	}

	public enum DialogButtonType
	{
		Neutral = -3,
		Negative = -2,
		Positive = -1,
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}
}
