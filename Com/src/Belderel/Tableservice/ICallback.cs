/*
 * Declares the .NET side of the generic Java interface com/belderel/tableservice/Callback<T>.
 * OnSuccess takes the response as a raw Java object, and OnFailure takes the Throwable.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;

namespace Com.Belderel.Tableservice {
  [Register("com/belderel/tableservice/Callback", "", "Com.Belderel.Tableservice.ICallbackInvoker")]
  [JavaTypeParameters(new string[] { "T" })]
  public interface ICallback : IJavaObject, IJavaPeerable {
    [Register("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Com.Belderel.Tableservice.ICallbackInvoker, TableServiceKit")]
    public void OnSuccess(Java.Lang.Object response);

    [Register("onFailure", "(Ljava/lang/Throwable;)V", "GetOnFailure_Ljava_lang_Throwable_Handler:Com.Belderel.Tableservice.ICallbackInvoker, TableServiceKit")]
	public void OnFailure(Throwable t);
  }
}
