/*
 * A WebView with two navigation events that fire only when outside code calls SendNavigated or
 * SendNavigating with the URL.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class DorverenWebView : WebView
    {
        public delegate void OnCustomNavigated(DorverenWebView view, string url);

        public delegate void OnCustomNavigating(DorverenWebView view, string url);

        public event OnCustomNavigated OnDorverenNavigated;

        public event OnCustomNavigating OnDorverenNavigating;

        public void SendNavigated(string url)
        {
            // With no subscribers this does nothing.
            OnDorverenNavigated?.Invoke(this, url);
        }

        public void SendNavigating(string url)
        {
            OnDorverenNavigating?.Invoke(this, url);
        }
    }
}
