// Stands in for the Android build of .NET MAUI Essentials: Platform.CurrentActivity and
// Platform.Init(Activity, Bundle), which the plain net10.0 build's Platform class lacks. They are
// added to that class as extension members, so Microsoft.Maui.ApplicationModel.Platform.CurrentActivity
// reads as on Android wherever that namespace is imported.
using Android.App;
using Android.OS;

namespace Microsoft.Maui.ApplicationModel
{
	public static class PlatformAndroidExtensions
	{
		static Activity? currentActivity;

		extension (Platform)
		{
			/// <summary>The activity created last (the app has one).</summary>
			public static Activity? CurrentActivity => currentActivity;

			/// <summary>Makes the activity the current one, as MAUI does when Android creates it.</summary>
			public static void Init (Activity activity, Bundle? bundle)
			{
				currentActivity = activity;
			}
		}
	}
}
