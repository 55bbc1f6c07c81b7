using System.Globalization;
using SolleVia.Mobile.Data.Model;

namespace TalteNor;

/// <summary>
/// The greeting on the rewards tile: "WELCOME" and the signed-in user's first name, or just
/// "WELCOME" with no user.
/// </summary>
public class WelcomeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var name = (value as TalteNorUser)?.FirstName;
        return string.IsNullOrWhiteSpace(name) ? "WELCOME" : $"WELCOME {name.ToUpper(CultureInfo.CurrentCulture)}";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
