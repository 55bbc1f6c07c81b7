/*
 * A Button with 8-unit padding whose font family follows FontAttributes: GothamBook when none are
 * set, GothamMedium otherwise, re-chosen on each property change.
 */
using Microsoft.Maui.Controls;


namespace TalteNor.Controls;
/// <summary>
/// нормальный шрифт Button
/// </summary>
public class BrandonButton : Button
{

    public BrandonButton()
        : base()
    {
        try
        {

            Padding = new Thickness(8);

            FontFamily = "GothamBook";
        }
        catch
        {
        }
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        if (FontAttributes == FontAttributes.None)
            FontFamily = "GothamBook";
        else
            FontFamily = "GothamMedium";
        // A null name skips the base notification, but the font is still re-chosen first.
        if (propertyName != null)
            base.OnPropertyChanged(propertyName);
    }


}
