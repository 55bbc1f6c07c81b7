// Stands in for Android: java.io.File of Mono.Android, which the Android head (TalteNor.Droid) makes from a
// path. It names a file of this machine.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object, ISerializable
	{
		readonly string path;

		public File (string pathname)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			path = pathname;
		}

		public string Path => path;

		public string AbsolutePath => System.IO.Path.GetFullPath (path);

		public override string ToString () => path;
	}
}
