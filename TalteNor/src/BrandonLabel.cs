/*
 * A Label with the same platform font rule as BrandonButton: Gotham book weight at construction on
 * iOS and UWP, and medium weight while FontAttributes is not None. Unlike the button, it sets no
 * padding.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class BrandonLabel : Label
    {
        public BrandonLabel()
        {
            try
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        FontFamily = "GothamBook";
                        break;
                    case Device.UWP:
                        FontFamily = "/Assets/Fonts/GothamBook.otf#GothamBook";
                        break;
                }
            }
            catch
            {
                // swollow
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Any exception in this method is discarded, including one thrown by the base
            // notification. As a result, a failed font switch never reaches the caller.
            try
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        if (propertyName == FontAttributesProperty.PropertyName)
                            FontFamily = FontAttributes != FontAttributes.None ? "Gotham-Medium" : "GothamBook";
                        break;
                    case Device.UWP:
                        if (propertyName == FontAttributesProperty.PropertyName)
                            FontFamily = FontAttributes == FontAttributes.None
                                ? "/Assets/Fonts/GothamBook.otf#GothamBook"
                                : "/Assets/Fonts/GothamMedium.otf#Gotham";
                        break;
                }
                if (propertyName != null)
                    base.OnPropertyChanged(propertyName);
            }
            catch
            {
            }
        }
    }
}
