// Stands in for Android: the android.util exception classes of Mono.Android that other Android
// exceptions derive from.
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/AndroidException", DoNotGenerateAcw = true)]
	public partial class AndroidException : Java.Lang.Exception
	{
		public AndroidException ()
		{
		}

		public AndroidException (string? message)
			: base (message)
		{
		}
	}

	[Register ("android/util/AndroidRuntimeException", DoNotGenerateAcw = true)]
	public partial class AndroidRuntimeException : Java.Lang.RuntimeException
	{
		public AndroidRuntimeException ()
		{
		}

		public AndroidRuntimeException (string? message)
			: base (message)
		{
		}
	}
}
