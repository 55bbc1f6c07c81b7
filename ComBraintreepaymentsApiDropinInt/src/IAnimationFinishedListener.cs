using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Dropin.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.dropin.interfaces']/interface[@name='AnimationFinishedListener']"
	[Register ("com/braintreepayments/api/dropin/interfaces/AnimationFinishedListener", "", "Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListenerInvoker")]
	public partial interface IAnimationFinishedListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin.interfaces']/interface[@name='AnimationFinishedListener']/method[@name='onAnimationFinished' and count(parameter)=0]"
		[Register ("onAnimationFinished", "()V", "GetOnAnimationFinishedHandler:Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListenerInvoker, ComBraintreepaymentsApiDropinInt")]
		void OnAnimationFinished ();

	}
}
