// Stands in for the Android build of .NET MAUI: Microsoft.Maui.MauiAppCompatActivity, the activity
// an app's MainActivity derives from. Its OnCreate (run by the host through PerformCreate, as Android
// runs it) does the activity's Android part and adds MAUI's back-press handling, which gives a back
// press to the app's window first. The window itself is made by the host program, which shows it.
using System;
using System.Linq;
using Android.OS;
using AndroidX.Activity;
using AndroidX.AppCompat.App;

namespace Microsoft.Maui
{
	public partial class MauiAppCompatActivity : AppCompatActivity
	{
		MauiOnBackPressedCallback? mauiOnBackPressedCallback;

		public MauiAppCompatActivity ()
		{
		}

		protected override void OnCreate (Bundle? savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			mauiOnBackPressedCallback = new MauiOnBackPressedCallback (this);
			OnBackPressedDispatcher.AddCallback (mauiOnBackPressedCallback);
		}

		protected override void OnDestroy ()
		{
			mauiOnBackPressedCallback?.Remove ();
			mauiOnBackPressedCallback = null;
			base.OnDestroy ();
		}

		/// <summary>
		/// The app's window goes back (a modal page, then the page's own back handling); when it does
		/// not, the press passes on to the activity's back handling below this callback.
		/// </summary>
		sealed class MauiOnBackPressedCallback : OnBackPressedCallback
		{
			readonly MauiAppCompatActivity activity;

			public MauiOnBackPressedCallback (MauiAppCompatActivity activity)
				: base (true)
			{
				this.activity = activity;
			}

			public override void HandleOnBackPressed ()
			{
				var window = IPlatformApplication.Current?.Application?.Windows.FirstOrDefault ();
				if (window?.BackButtonClicked () == true)
					return;
				Enabled = false;
				try {
					activity.OnBackPressedDispatcher.OnBackPressed ();
				} finally {
					Enabled = true;
				}
			}
		}
	}
}
