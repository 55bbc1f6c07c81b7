// Stands in for the Com.Inforrsd.Braintree443library binding (a wrapper around Braintree's Android
// drop-in and data collector), which the tree does not hold. A billing stand-in: there is no
// Braintree here, so the drop-in takes no payment. It answers every payment unpaid, through the
// listener's OnFailure with no nonce, unless a test has called PayNextForTest; only tests can
// (the member is internal, visible to TalteNor.Tests alone).
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Runtime;
using Java.Interop;

[assembly: InternalsVisibleTo ("TalteNor.Tests")]

namespace Com.Inforrsd.Braintree443library
{
	public partial class BraintreeWrapper : Java.Lang.Object
	{
		static string? nextNonceForTest;

		public BraintreeWrapper ()
		{
		}

		/// <summary>The client token given to Setup.</summary>
		public string? Token { get; private set; }

		public void Setup (Activity activity, string? token)
		{
			Token = token;
		}

		/// <summary>
		/// For tests only: the next ShowDropInUI answers paid, with this nonce, through OnSuccess.
		/// Once, then payments are unpaid again.
		/// </summary>
		internal static void PayNextForTest (string nonce)
		{
			nextNonceForTest = nonce;
		}

		/// <summary>
		/// Unpaid: OnFailure with no nonce, since no drop-in runs here; paid only once after a test's
		/// PayNextForTest.
		/// </summary>
		public void ShowDropInUI (IPaymentListener listener, string amount)
		{
			var nonce = nextNonceForTest;
			nextNonceForTest = null;
			if (nonce != null)
				listener.OnSuccess (nonce);
			else
				listener.OnFailure ("Braintree drop-in is not available: no payment was taken");
		}

		/// <summary>Gives device data as the data collector does: JSON with a correlation id, new each time.</summary>
		public void GetDeviceData (IDeviceDataListener listener)
		{
			listener.OnCompleted ("{\"correlation_id\":\"" + Guid.NewGuid ().ToString ("N") + "\"}");
		}
	}

	public partial interface IPaymentListener : IJavaObject, IJavaPeerable
	{
		void OnSuccess (string? nonce);
		void OnFailure (string? error);
	}

	public partial interface IDeviceDataListener : IJavaObject, IJavaPeerable
	{
		void OnCompleted (string p0);
	}

	public partial interface IKountListener : IJavaObject, IJavaPeerable
	{
		void OnSuccess ();
		void OnError (string p0);
	}
}
