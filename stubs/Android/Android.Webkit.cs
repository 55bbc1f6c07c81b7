// Stands in for Android: the android.webkit types of Mono.Android that the Android head (TalteNor.Droid)
// calls. There is no browser engine here: a web view loads no page and runs no script.
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : Android.Views.View
	{
		public WebView (Context? context)
			: base (context)
		{
		}

		public WebViewClient? WebViewClient { get; private set; }

		/// <summary>Pixels to a density-independent pixel; 1 here.</summary>
		public virtual float Scale => 1f;

		public virtual void SetWebViewClient (WebViewClient client)
		{
			WebViewClient = client;
		}

		/// <summary>No script runs here: the callback gets null, as for a script with no result.</summary>
		public virtual void EvaluateJavascript (string script, IValueCallback? resultCallback)
		{
			resultCallback?.OnReceiveValue (null);
		}
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public partial class WebViewClient : Java.Lang.Object
	{
		public WebViewClient ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		public virtual void OnPageFinished (WebView? view, string? url)
		{
		}
	}

	[Register ("android/webkit/ValueCallback", "", "")]
	public partial interface IValueCallback : IJavaObject, IJavaPeerable
	{
		void OnReceiveValue (Java.Lang.Object? value);
	}
}
