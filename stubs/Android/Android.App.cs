// Stands in for Android: the android.app classes of Mono.Android that the code names. Empty
// shells: the bindings only pass them to and from Java, which is not here.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public partial class Notification : Java.Lang.Object
	{
		protected Notification (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed partial class PendingIntent : Java.Lang.Object
	{
		internal PendingIntent (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract partial class Service : ContextWrapper
	{
		protected Service (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App.Job
{
	[Register ("android/app/job/JobService", DoNotGenerateAcw = true)]
	public abstract partial class JobService : Service
	{
		protected JobService (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register ("onStartJob", "(Landroid/app/job/JobParameters;)Z", "")]
		public abstract bool OnStartJob (JobParameters? @params);

		[Register ("onStopJob", "(Landroid/app/job/JobParameters;)Z", "")]
		public abstract bool OnStopJob (JobParameters? @params);
	}

	[Register ("android/app/job/JobParameters", DoNotGenerateAcw = true)]
	public partial class JobParameters : Java.Lang.Object
	{
		protected JobParameters (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
