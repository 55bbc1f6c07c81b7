/*
 * A Label tied to the GothamBlack font, set in the constructor and re-applied on each property
 * change, so a font family assigned later is replaced.
 */
namespace TalteNor.Controls
{
        /// <summary>
    /// Узкий шрифт толстый Label
    /// </summary>
    public class NarrowUltraLabel : Microsoft.Maui.Controls.Label
    {

        public NarrowUltraLabel()
            : base()
        {
            try
            {
                FontFamily = "GothamBlack";
            }
            catch
            {
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            try
            {

                // Both branches give GothamBlack, so FontAttributes never changes the family here.
                if (FontAttributes == FontAttributes.None)
                    FontFamily = "GothamBlack";
                else
                    FontFamily = "GothamBlack";

                // Only named changes reach the base.
                if (propertyName != null)
                    base.OnPropertyChanged(propertyName);
            }
            catch
            {

            }
        }
    }
}
