// Stands in for Android: the android.content.pm classes of Mono.Android that the Android head (TalteNor.Droid)
// calls. The package manager of this machine knows the app's own package and nothing else.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	[Flags]
	public enum ConfigChanges
	{
		KeyboardHidden = 0x0020,
		Orientation = 0x0080,
		ScreenSize = 0x0400,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public partial class PackageInfo : Java.Lang.Object
	{
		public PackageInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public string? PackageName { get; set; }
		public string? VersionName { get; set; }
	}

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public partial class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Device = new PackageManager (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);

		protected PackageManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The app's package name (on a phone, from its manifest). Unless the host sets it, the name
		/// of the program's entry assembly in lower case.
		/// </summary>
		public static string AppPackageName { get; set; } =
			Assembly.GetEntryAssembly ()?.GetName ().Name?.ToLowerInvariant () ?? "app";

		/// <summary>The app's version name; unless the host sets it, the entry assembly's version.</summary>
		public static string? AppVersionName { get; set; } =
			Assembly.GetEntryAssembly ()?.GetName ().Version?.ToString (3);

		/// <summary>Only the app's own package is installed; any other name throws NameNotFoundException, as Android does for a missing package.</summary>
		public virtual PackageInfo? GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != AppPackageName)
				throw new NameNotFoundException (packageName);
			return new PackageInfo { PackageName = packageName, VersionName = AppVersionName };
		}

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public partial class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException ()
			{
			}

			public NameNotFoundException (string? name)
				: base (name)
			{
			}
		}
	}
}
