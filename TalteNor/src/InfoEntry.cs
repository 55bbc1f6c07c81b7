/*
 * An Entry whose font becomes Gotham-Ultra at construction on iOS only. It does not track
 * FontAttributes, and any exception from setting the font is discarded.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class InfoEntry : Entry
    {
        public InfoEntry()
        {
            try
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        FontFamily = "Gotham-Ultra";
                        break;
                }
            }
            catch
            {
                // swollow
            }
        }
    }
}
