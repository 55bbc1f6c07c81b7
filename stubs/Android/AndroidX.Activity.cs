// Stands in for Android: AndroidX Activity (Xamarin.AndroidX.Activity): ComponentActivity and its
// back-press dispatcher. As in AndroidX, a back press goes to the enabled callback added last;
// with none enabled, the activity's own back handling (finishing it) runs.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AndroidX.Activity
{
	[Register ("androidx/activity/ComponentActivity", DoNotGenerateAcw = true)]
	public partial class ComponentActivity : Android.App.Activity
	{
		OnBackPressedDispatcher? onBackPressedDispatcher;

		public ComponentActivity ()
		{
		}

		protected ComponentActivity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public OnBackPressedDispatcher OnBackPressedDispatcher =>
			onBackPressedDispatcher ??= new OnBackPressedDispatcher (() => base.OnBackPressed ());

		public override void OnBackPressed ()
		{
			OnBackPressedDispatcher.OnBackPressed ();
		}
	}

	[Register ("androidx/activity/OnBackPressedDispatcher", DoNotGenerateAcw = true)]
	public sealed partial class OnBackPressedDispatcher : Java.Lang.Object
	{
		readonly List<OnBackPressedCallback> callbacks = new List<OnBackPressedCallback> ();
		readonly Action? fallbackOnBackPressed;

		internal OnBackPressedDispatcher (Action? fallbackOnBackPressed)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			this.fallbackOnBackPressed = fallbackOnBackPressed;
		}

		public bool HasEnabledCallbacks => callbacks.Exists (c => c.Enabled);

		public void AddCallback (OnBackPressedCallback onBackPressedCallback)
		{
			callbacks.Add (onBackPressedCallback);
			onBackPressedCallback.dispatchers.Add (this);
		}

		internal void RemoveCallback (OnBackPressedCallback callback)
		{
			callbacks.Remove (callback);
		}

		public void OnBackPressed ()
		{
			for (int i = callbacks.Count - 1; i >= 0; i--) {
				if (callbacks [i].Enabled) {
					callbacks [i].HandleOnBackPressed ();
					return;
				}
			}
			fallbackOnBackPressed?.Invoke ();
		}
	}

	[Register ("androidx/activity/OnBackPressedCallback", DoNotGenerateAcw = true)]
	public abstract partial class OnBackPressedCallback : Java.Lang.Object
	{
		internal readonly List<OnBackPressedDispatcher> dispatchers = new List<OnBackPressedDispatcher> ();

		public OnBackPressedCallback (bool enabled)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Enabled = enabled;
		}

		public bool Enabled { get; set; }

		public abstract void HandleOnBackPressed ();

		public void Remove ()
		{
			foreach (var d in dispatchers)
				d.RemoveCallback (this);
			dispatchers.Clear ();
		}
	}
}
