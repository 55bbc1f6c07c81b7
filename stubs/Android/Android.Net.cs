// Stands in for Android: android.net.Uri of Mono.Android, which the Android head (TalteNor.Droid) puts in
// intents. It holds its text.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public partial class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri (string text)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			this.text = text;
		}

		public static Uri? Parse (string? uriString) => uriString == null ? null : new Uri (uriString);

		public static Uri? FromFile (Java.IO.File? file) => file == null ? null : new Uri (new System.Uri (file.AbsolutePath).AbsoluteUri);

		public override string ToString () => text;
	}
}
