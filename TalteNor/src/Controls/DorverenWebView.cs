/*
 * A WebView that re-raises the base Navigating and Navigated events as OnDorverenNavigating and
 * OnDorverenNavigated, passing only the view and the URL string. The Send methods are public, so
 * other code can also raise either event directly.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;

namespace TalteNor.Controls
{
    public class DorverenWebView : Microsoft.Maui.Controls.WebView
    {
        public delegate void OnCustomNavigated(DorverenWebView view, string url);
        public delegate void OnCustomNavigating(DorverenWebView view, string url);
        public event OnCustomNavigated OnDorverenNavigated;
        public event OnCustomNavigating OnDorverenNavigating;



        public DorverenWebView()
            : base()
        {
            // Hooked in the constructor, so each instance forwards base navigation events from
            // creation.
            Navigated += DorverenWebView_Navigated;
            Navigating += DorverenWebView_Navigating;
        }

        void DorverenWebView_Navigating(object sender, Microsoft.Maui.Controls.WebNavigatingEventArgs e)
        {
            SendNavigating(e.Url);
        }
        void DorverenWebView_Navigated(object sender, Microsoft.Maui.Controls.WebNavigatedEventArgs e)
        {
            SendNavigated(e.Url);
        }
        public void SendNavigated(string url)
        {

            // The null check means firing with no subscribers does nothing.
            if (OnDorverenNavigated != null)
                OnDorverenNavigated(this, url);

        }
        public void SendNavigating(string url)
        {
            if (OnDorverenNavigating != null)
                OnDorverenNavigating(this, url);
        }
    }
}
