/*
 * A Button with 8-unit padding and the GothamBlack font, which OnPropertyChanged puts back on each
 * property change, so a font set elsewhere is replaced.
 */
using Microsoft.Maui.Controls;


namespace TalteNor.Controls;

/// <summary>
/// Узкий шрифт толстый Button
/// </summary>
public class NarrowUltraButton : Button
{

    public NarrowUltraButton()
        : base()
    {
        try
        {

            Padding = new Thickness(8);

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

            // Both branches pick GothamBlack, so FontAttributes don't change the font family.
            if (FontAttributes == FontAttributes.None)
                FontFamily = "GothamBlack";
            else
                FontFamily = "GothamBlack";
            if (propertyName != null)
                base.OnPropertyChanged(propertyName);
        }
        catch
        {

        }
    }
}
