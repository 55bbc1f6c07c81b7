using System.Globalization;

namespace TalteNor;

/// <summary>
/// The value as text with a space either side, so a short quantity keeps some width in its box
/// ("2" gives " 2 ").
/// </summary>
public class AddSpacerToTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return $" {value} ";
    }

    /// <summary>
    /// The label is never edited, so nothing goes back.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Binding.DoNothing;
    }
}
