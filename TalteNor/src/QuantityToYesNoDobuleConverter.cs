using System.Globalization;

namespace TalteNor;

/// <summary>
/// Words a base item's quantity in the wording of a menu that does not modify (NO, YES, DOUBLE); a null quantity counts as 0.
/// </summary>
public class QuantityToYesNoDobuleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Controls.ControlHelper.GetTextFromNumberNoMod(value is int quantity ? quantity : 0);
    }

    /// <summary>
    /// The label is never edited, so nothing goes back to the quantity.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Binding.DoNothing;
    }
}
