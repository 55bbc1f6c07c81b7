// Stands in for Android: android.view.inputmethod.InputMethodManager of Mono.Android, which the
// Android head (TalteNor.Droid) asks to hide the soft keyboard. There is no soft keyboard here.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed partial class InputMethodManager : Java.Lang.Object
	{
		static readonly InputMethodManager device = new InputMethodManager ();

		InputMethodManager ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public static InputMethodManager? FromContext (Context context) => device;

		/// <summary>False: no soft keyboard is shown, so none is hidden.</summary>
		public bool HideSoftInputFromWindow (IBinder? windowToken, HideSoftInputFlags flags) => false;
	}
}
