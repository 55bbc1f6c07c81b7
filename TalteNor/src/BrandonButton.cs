/*
 * A Button whose font follows the platform: on iOS and UWP it starts in the Gotham book weight and
 * switches to the medium weight whenever FontAttributes is anything other than None, while other
 * platforms keep the default font.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class BrandonButton : Button
    {
        public BrandonButton()
        {
            try
            {
                // Five units of horizontal padding on each side, none above or below.
                Padding = new Thickness(5, 0, 5, 0);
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
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // Any non-None value, such as Bold or Italic, selects medium. Setting
                    // FontFamily here raises a FontFamily notification, which does not match this
                    // test, so it does not loop.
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
            // A null property name is not passed on to the base class.
            if (propertyName != null)
                base.OnPropertyChanged(propertyName);
        }
    }
}
