using System.Globalization;

namespace TalteNor;

/// <summary>
/// The spoken hint for an element: AccessibilityFunctions.GetAccessibilityHelp of the code in the
/// parameter (1 activate, 3 email, 4 phone, 5 select another store...); the bound value is not read.
/// </summary>
public class AccessibilityHelpConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return int.TryParse(parameter?.ToString(), out var code) ? AccessibilityFunctions.GetAccessibilityHelp(code) : "";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
