// Stands in for Android: AndroidX AppCompat (Xamarin.AndroidX.AppCompat): AppCompatActivity and the
// app-wide night mode of AppCompatDelegate.
using System;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public partial class AppCompatActivity : AndroidX.Activity.ComponentActivity
	{
		public AppCompatActivity ()
		{
		}

		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("androidx/appcompat/app/AppCompatDelegate", DoNotGenerateAcw = true)]
	public abstract partial class AppCompatDelegate : Java.Lang.Object
	{
		public const int ModeNightFollowSystem = -1;
		public const int ModeNightNo = 1;
		public const int ModeNightYes = 2;

		protected AppCompatDelegate (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Starts at follow-system and keeps any int, while AndroidX starts unspecified and ignores
		/// unknown modes.
		/// </summary>
		public static int DefaultNightMode { get; set; } = ModeNightFollowSystem;
	}
}
