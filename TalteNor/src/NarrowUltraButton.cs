/*
 * A Button in the Gotham black weight that switches to the ultra weight while FontAttributes is
 * not None, on iOS and UWP. It has five units of horizontal padding, and every exception in
 * construction and in property notifications is discarded.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class NarrowUltraButton : Button
    {
        public NarrowUltraButton()
        {
            try
            {
                Padding = new Thickness(5, 0, 5, 0);
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        FontFamily = "Gotham-Black";
                        break;
                    case Device.UWP:
                        FontFamily = "/Assets/Fonts/GothamBlack.otf#GothamBlack";
                        break;
                }
            }
            catch
            {
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            try
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        // Any non-None attribute selects ultra. The FontFamily change made here
                        // raises its own notification, which does not match this test.
                        if (propertyName == FontAttributesProperty.PropertyName)
                            FontFamily = FontAttributes != FontAttributes.None ? "Gotham-Ultra" : "Gotham-Black";
                        break;
                    case Device.UWP:
                        // On UWP the font is named by file path plus '#' and the family name.
                        if (propertyName == FontAttributesProperty.PropertyName)
                            FontFamily = FontAttributes == FontAttributes.None
                                ? "/Assets/Fonts/GothamBlack.otf#GothamBlack"
                                : "/Assets/Fonts/GothamUltra.otf#GothamUltra";
                        break;
                }

                // A null property name is not forwarded to the base class.
                if (propertyName != null)
                    base.OnPropertyChanged(propertyName);
            }
            catch
            {
            }
        }

    }
}
