using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Dropin.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.braintreepayments.api.dropin.interfaces']/interface[@name='AddPaymentUpdateListener']"
	[Register ("com/braintreepayments/api/dropin/interfaces/AddPaymentUpdateListener", "", "Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListenerInvoker")]
	public partial interface IAddPaymentUpdateListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin.interfaces']/interface[@name='AddPaymentUpdateListener']/method[@name='onBackRequested' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onBackRequested", "(Landroid/view/View;)V", "GetOnBackRequested_Landroid_view_View_Handler:Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListenerInvoker, ComBraintreepaymentsApiDropinInt")]
		void OnBackRequested (global::Android.Views.View p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api.dropin.interfaces']/interface[@name='AddPaymentUpdateListener']/method[@name='onPaymentUpdated' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onPaymentUpdated", "(Landroid/view/View;)V", "GetOnPaymentUpdated_Landroid_view_View_Handler:Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListenerInvoker, ComBraintreepaymentsApiDropinInt")]
		void OnPaymentUpdated (global::Android.Views.View p0);

	}
}
