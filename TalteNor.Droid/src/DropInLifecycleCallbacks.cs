/*
 * Lifecycle callbacks that act only when an activity is created whose Java class name contains the
 * Braintree drop-in activity's name. For that activity they make the window fit inside the system
 * bars; every other callback does nothing.
 */
using Android.App;
using Android.OS;

using AndroidX.Core.View;

namespace TalteNor.Droid;

internal class DropInLifecycleCallbacks : Java.Lang.Object, Application.IActivityLifecycleCallbacks
{
    public void OnActivityCreated(Activity activity, Bundle? savedInstanceState)
    {
        if (activity.Class.Name.Contains("com.braintreepayments.api.DropInActivity"))
        {
            WindowCompat.SetDecorFitsSystemWindows(activity.Window!, true);
        }
    }
    public void OnActivityDestroyed(Activity activity)
    {
    }
    public void OnActivityPaused(Activity activity)
    {
    }

    public void OnActivityResumed(Activity activity)
    {
    }

    public void OnActivitySaveInstanceState(Activity activity, Bundle? outState)
    {
    }

    public void OnActivityStarted(Activity activity)
    {
    }

    public void OnActivityStopped(Activity activity)
    {
    }
}
