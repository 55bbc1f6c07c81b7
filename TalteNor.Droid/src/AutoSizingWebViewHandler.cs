using Android.Webkit;
using Microsoft.Maui.Handlers;
using WebView = Microsoft.Maui.Controls.WebView;
using MauiWebView = Microsoft.Maui.Controls.WebView;
using System.Threading.Tasks;


namespace TalteNor.Droid
{
    /// <summary>
    /// Handler for a MAUI WebView that grows its HeightRequest to the loaded page's scroll height,
    /// so the page shows in full inside the surrounding layout.
    /// </summary>
    public class AutoSizingWebViewHandler : WebViewHandler
    {
        protected override void ConnectHandler(object platformView)
        {
            base.ConnectHandler(platformView);

            // Replace the default WebViewClient with our custom one
            ((Android.Webkit.WebView)platformView).SetWebViewClient(new AutoSizingWebViewClient(this));
        }

        private class AutoSizingWebViewClient : WebViewClient
        {
            private readonly AutoSizingWebViewHandler handler;

            public AutoSizingWebViewClient(AutoSizingWebViewHandler handler)
            {
                this.handler = handler;
            }

            /// <summary>
            /// async void, so an exception after the await is not caught by a caller; the delay
            /// also means a fast second navigation can resize from either page.
            /// </summary>
            public override async void OnPageFinished(Android.Webkit.WebView view, string? url)
            {
                base.OnPageFinished(view, url);

                // Allow some time for rendering (especially for images/fonts)
                await Task.Delay(800);

                // Read the document's scroll height
                view.EvaluateJavascript(
                    "document.documentElement.scrollHeight.toString()",
                    new ValueCallback(result =>
                {
                    // The JavaScript result comes back as a JSON string literal in quotes, so they
                    // are stripped before parsing; a null or non-numeric result leaves the height
                    // unchanged.
                    if (double.TryParse(result?.Replace("\"", ""), out double heightValue))
                    {
                        if (handler.VirtualView is MauiWebView webView)
                        {
                            // The height from JS is in CSS pixels, which match MAUI device-independent units
                            var heightPx = heightValue;

                            // Set the WebView's height
                            webView.HeightRequest = heightPx;

                            // Force layout pass to apply the new height
                            ((IView)webView).InvalidateMeasure();
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Bridges a managed Action to the Java IValueCallback that EvaluateJavascript expects.
        /// </summary>
        private class ValueCallback : Java.Lang.Object, IValueCallback
        {
            private readonly Action<string?> _callback;

            public ValueCallback(Action<string?> callback) => _callback = callback;

            public void OnReceiveValue(Java.Lang.Object? value)
            {
                _callback?.Invoke(value?.ToString());
            }
        }
    }
}
