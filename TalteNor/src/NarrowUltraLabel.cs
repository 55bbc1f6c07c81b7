/*
 * A Label with the same font rule as NarrowUltraButton: Gotham black weight by default and ultra
 * while FontAttributes is not None, on iOS and UWP only. It has no padding, and exceptions from
 * construction or property notifications are discarded.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class NarrowUltraLabel : Label
    {
        public NarrowUltraLabel()
        {
            try
            {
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
                        // Setting FontFamily raises a separate FontFamily notification, so this
                        // branch is not re-entered.
                        if (propertyName == FontAttributesProperty.PropertyName)
                            FontFamily = FontAttributes != FontAttributes.None ? "Gotham-Ultra" : "Gotham-Black";
                        break;
                    case Device.UWP:
                        if (propertyName == FontAttributesProperty.PropertyName)
                        FontFamily = FontAttributes == FontAttributes.None
                            ? "/Assets/Fonts/GothamBlack.otf#GothamBlack"
                            : "/Assets/Fonts/GothamUltra.otf#GothamUltra";
                        break;
                }
                // Only named properties reach the base notification.
                if (propertyName != null)
                    base.OnPropertyChanged(propertyName);
            }
            catch
            {
            }
        }

    }
}
