// Stands in for Android: the android.os members of Mono.Android that the Android head (TalteNor.Droid) calls:
// a Bundle that holds its values, and the build description of this machine.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	public sealed partial class Bundle
	{
		readonly Dictionary<string, object?> values = new Dictionary<string, object?> ();

		public Bundle ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public Bundle (Bundle? b)
			: this ()
		{
			if (b != null)
				foreach (var v in b.values)
					values [v.Key] = v.Value;
		}

		public ICollection<string> KeySet () => values.Keys;

		public bool ContainsKey (string? key) => values.ContainsKey (key ?? "");

		public string? GetString (string? key) => values.TryGetValue (key ?? "", out var v) ? v as string : null;

		public void PutString (string? key, string? value)
		{
			values [key ?? ""] = value;
		}
	}

	/// <summary>The build of the device; here, of this machine.</summary>
	[Register ("android/os/Build", DoNotGenerateAcw = true)]
	public partial class Build : Java.Lang.Object
	{
		Build ()
		{
		}

		public static string? Fingerprint => RuntimeInformation.OSDescription;

		[Register ("android/os/Build$VERSION", DoNotGenerateAcw = true)]
		public partial class VERSION : Java.Lang.Object
		{
			VERSION ()
			{
			}

			public static string? Release => Environment.OSVersion.Version.ToString ();
		}
	}

	[Register ("android/os/IBinder", "", "")]
	public partial interface IBinder : IJavaObject, IJavaPeerable
	{
	}
}
