/*
 * A value converter that is also a bindable object, so TapCommand and IsEdit can be bound on the
 * converter itself from XAML. Convert returns null for every input, and ConvertBack hands the
 * value back unchanged.
 */
using System.Windows.Input;

namespace TalteNor.Views;

#region ConvertBindableProperty

/// <summary>
/// Converter for the tap gestures of the fav and edit.
/// </summary>
public class FavChooseStoreConverter : BindableObject, IValueConverter
{
    /// <summary>
    /// Deriving from BindableObject is what lets this command be set by a binding rather than only
    /// as a fixed value.
    /// </summary>
    public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
        nameof(TapCommand),
        typeof(ICommand),
        typeof(FavChooseStoreConverter),
        null);

    public ICommand TapCommand
    {
        get { return (ICommand)GetValue(TapCommandProperty); }
        set { SetValue(TapCommandProperty, value); }
    }

    /// <summary>
    /// Defaults to false; Convert does not read it.
    /// </summary>
    public static readonly BindableProperty IsEditProperty = BindableProperty.Create(
nameof(IsEdit),
typeof(bool),
typeof(FavChooseStoreConverter),
defaultValue: false);

    public bool IsEdit
    {
        get { return (bool)GetValue(IsEditProperty); }
        set { SetValue(IsEditProperty, value); }
    }

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is bool)
        {
            var val = (bool)value;

            if (val && this.TapCommand != null)
            {
                new TapGestureRecognizer
                { Command = this.TapCommand };
            }
        }

        return null;
    }

    /// <summary>
    /// No conversion back: the bound value is returned as it came.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return value;
    }
}
#endregion
