// Stands in for Android: WindowCompat of AndroidX Core (Xamarin.AndroidX.Core). There are no system
// bars here to fit a window's content inside.
using System;
using Android.Runtime;

namespace AndroidX.Core.View
{
	[Register ("androidx/core/view/WindowCompat", DoNotGenerateAcw = true)]
	public partial class WindowCompat : Java.Lang.Object
	{
		protected WindowCompat (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public static void SetDecorFitsSystemWindows (Android.Views.Window window, bool decorFitsSystemWindows)
		{
		}
	}
}
