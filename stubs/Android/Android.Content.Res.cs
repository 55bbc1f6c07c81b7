// Stands in for Android: android.content.res.ColorStateList of Mono.Android, which the Android head
// (TalteNor.Droid) gives views as their background tint.
using System;
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public partial class ColorStateList : Java.Lang.Object
	{
		ColorStateList (Color color)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			DefaultColor = color.ToArgb ();
		}

		public int DefaultColor { get; }

		public static ColorStateList ValueOf (Color color) => new ColorStateList (color);
	}
}
