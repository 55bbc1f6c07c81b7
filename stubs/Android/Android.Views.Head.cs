// Stands in for Android: the android.view members of Mono.Android that the Android head (TalteNor.Droid) and
// MAUI's Android entry classes call. Nothing is drawn here: a view keeps what it is given, and a
// click runs its Click handlers.
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Views
{
	public partial class View
	{
		public View (Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Context = context;
		}

		public Context? Context { get; }

		public virtual ColorStateList? BackgroundTintList { get; set; }

		/// <summary>Null: the view is not attached to a window on a screen.</summary>
		public IBinder? WindowToken => null;

		public event EventHandler? Click;

		/// <summary>Runs the Click handlers; true when there was one, as on Android.</summary>
		public virtual bool PerformClick ()
		{
			var click = Click;
			click?.Invoke (this, EventArgs.Empty);
			return click != null;
		}
	}

	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : ContextWrapper
	{
		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>An activity's window, with the view at its top.</summary>
	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public partial class Window : Java.Lang.Object
	{
		internal Window (Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Context = context;
			DecorView = new View (context);
		}

		public Context Context { get; }

		public View DecorView { get; }
	}
}
