// Stands in for the Retrofit Java binding (Square.Retrofit2): the call, callback and response
// types that Com names. Empty shells: there is no Java VM to run a Retrofit call.
using System;
using Android.Runtime;
using Java.Interop;

namespace Square.Retrofit2
{
	[Register ("retrofit2/Call", "", "")]
	public partial interface ICall : IJavaObject, IJavaPeerable
	{
	}

	[Register ("retrofit2/Callback", "", "")]
	public partial interface ICallback : IJavaObject, IJavaPeerable
	{
		void OnFailure (ICall? call, Java.Lang.Throwable? t);
		void OnResponse (ICall? call, Response? response);
	}

	[Register ("retrofit2/Response", DoNotGenerateAcw = true)]
	public sealed partial class Response : Java.Lang.Object
	{
		internal Response (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
