// Stands in for Android: Mono.Android's Android.Runtime.AndroidEnvironment and its event arguments.
// Its event is raised for an exception thrown while Java calls into managed code; no Java calls in
// here, so it is never raised.
using System;

namespace Android.Runtime
{
	public static partial class AndroidEnvironment
	{
#pragma warning disable CS0067
		public static event EventHandler<RaiseThrowableEventArgs>? UnhandledExceptionRaiser;
#pragma warning restore CS0067
	}

	public partial class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs (Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }

		public bool Handled { get; set; }
	}
}
