// Stands in for Android: android.provider.Settings.Secure of Mono.Android, which the Android head
// (TalteNor.Droid) reads the device id from. The id of this machine is made from its name, so it stays the
// same from run to run as a phone's does.
using System;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/Settings", DoNotGenerateAcw = true)]
	public sealed partial class Settings : Java.Lang.Object
	{
		Settings ()
		{
		}

		[Register ("android/provider/Settings$Secure", DoNotGenerateAcw = true)]
		public sealed partial class Secure : Java.Lang.Object
		{
			public const string AndroidId = "android_id";

			Secure ()
			{
			}

			/// <summary>The ANDROID_ID: 16 hex digits; null for any other setting.</summary>
			public static string? GetString (ContentResolver? resolver, string? name)
			{
				if (name != AndroidId)
					return null;
				var hash = SHA256.HashData (Encoding.UTF8.GetBytes (Environment.MachineName + "/" + Environment.UserName));
				return Convert.ToHexString (hash, 0, 8).ToLowerInvariant ();
			}
		}
	}
}
