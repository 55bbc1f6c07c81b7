/*
 * A Label whose font family follows FontAttributes: GothamBook when none are set, GothamMedium
 * otherwise. It is re-applied on each property change, so a font set elsewhere is replaced.
 */
namespace TalteNor.Controls;

/// <summary>
/// Нормальный шрифт Label
/// </summary>
public class BrandonLabel : Label
{

    public BrandonLabel()
        : base()
    {
        try
        {
            FontFamily = "GothamBook";
        }
        catch
        {
        }
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        try
        {

            if (FontAttributes == FontAttributes.None)
                FontFamily = "GothamBook";
            else
                FontFamily = "GothamMedium";

            // Base is told only about named property changes.
            if (propertyName != null)
                base.OnPropertyChanged(propertyName);
        }
        catch
        {

        }
    }
}
