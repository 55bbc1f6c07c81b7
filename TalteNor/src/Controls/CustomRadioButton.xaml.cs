/*
 * A tappable radio-style control with bindable text, style, font attributes, size, check state and
 * a flag that swaps the text and radio columns. Its property-changed handlers rebuild parts of the
 * XAML-defined layout (GridDescription, RadioHolder, InnerHolder, LblText). A tap can only move
 * the control from unchecked to checked and then raises OnCheckChanged. Unchecking has to come
 * from code setting IsChecked to false, such as a parent that keeps one option selected.
 */
using Microsoft.Maui.Controls.Shapes;
using Mopups.Services;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

/// <summary>
/// Carries a customize group together with the item chosen within it.
/// </summary>
public class CustomizeItemChangedEventArgs
{
    public CustomizeGroup Group { get; set; }
    public CustomizeItem Item { get; set; }
}

public partial class CustomRadioButton
{
    /// <summary>
    /// Raised only from a tap, with the new checked state. Setting IsChecked in code does not raise
    /// it.
    /// </summary>
    public event EventHandler<bool> OnCheckChanged;
    public CustomRadioButton()
    {
        InitializeComponent();
        // The indexer throws if the "SubHeaderLabelBlack" key is missing, and the cast gives null
        // if that resource is not a Style.
        TextStyle = Application.Current.Resources["SubHeaderLabelBlack"] as Style;
        // Lets bindings inside the grid resolve against this control's own properties rather than
        // an inherited context.
        GridDescription.BindingContext = this;
        // The default size never triggers SizePropertyChanged, so the constructor applies it here
        // by hand.
        GridDescription.HeightRequest = RadioButtonSize;
        RadioHolder.HeightRequest = RadioButtonSize;
        RadioHolder.WidthRequest = RadioButtonSize;

    }

    /// <summary>
    /// Defaults to 40 on phones and 50 on every other idiom.
    /// </summary>
    public static readonly BindableProperty RadioButtonSizeProperty =
        BindableProperty.Create(propertyName: "RadioButtonSize",
            returnType: typeof(double), declaringType: typeof(CustomRadioButton),
            defaultValue: Microsoft.Maui.Devices.DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Phone ? 40.0 : 50.0,
            defaultBindingMode: BindingMode.OneWay, propertyChanged: SizePropertyChanged);

    /// <summary>
    /// Applies the new size to the whole control, the description grid and the square radio holder.
    /// For example, setting 60 makes the holder 60 by 60.
    /// </summary>
    private static void SizePropertyChanged(BindableObject bindable,
        object oldValue, object newValue)
    {
        CustomRadioButton radioButton = bindable as CustomRadioButton;
        if (radioButton != null)
        {
            var newSize = (double)newValue;
            var oldSize = (double)oldValue;
            radioButton.HeightRequest = newSize;
            radioButton.GridDescription.HeightRequest = newSize;
            radioButton.RadioHolder.HeightRequest = newSize;
            radioButton.RadioHolder.WidthRequest = newSize;
        }

    }

    public double RadioButtonSize
    {
        get => (double)GetValue(RadioButtonSizeProperty);
        set => SetValue(RadioButtonSizeProperty, value);
    }
    public static readonly BindableProperty FontAttributesProperty =
        BindableProperty.Create(propertyName: "FontAttributes",
            returnType: typeof(FontAttributes), declaringType: typeof(CustomRadioButton),
            defaultValue: FontAttributes.None,
            defaultBindingMode: BindingMode.OneWay);

    public FontAttributes FontAttributes
    {
        get => (FontAttributes)GetValue(FontAttributesProperty);
        set => SetValue(FontAttributesProperty, value);
    }


    public static readonly BindableProperty TextStyleProperty =
        BindableProperty.Create(propertyName: "TextStyle",
            returnType: typeof(Style), declaringType: typeof(CustomRadioButton),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay);

    public Style TextStyle
    {
        get => (Style)GetValue(TextStyleProperty);
        set => SetValue(TextStyleProperty, value);
    }


    public static readonly BindableProperty IsCheckedProperty =
        BindableProperty.Create(propertyName: "IsChecked",
            returnType: typeof(bool), declaringType: typeof(CustomRadioButton),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: CheckPropertyChanged);

    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    /// <summary>
    /// Draws the checked mark as a white ellipse inside InnerHolder and removes it again when the
    /// control is unchecked.
    /// </summary>
    private static void CheckPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        CustomRadioButton radioButton = bindable as CustomRadioButton;
        if (radioButton == null)
            return;

        var isChecked = (bool)newValue;

        if (!isChecked)
        {
            // Clearing all children removes the mark however it was added.
            radioButton.InnerHolder.Children.Clear();
            return;
        }

        var ellipse = new EllipseView
        {
            Color = Colors.White,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        radioButton.InnerHolder.Children.Add(ellipse);
    }



    public static readonly BindableProperty CheckBoxOnLeftProperty =
        BindableProperty.Create(propertyName: "CheckBoxOnLeft",
            returnType: typeof(bool), declaringType: typeof(CustomCheckBox),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: CheckBoxOnLeftPropertyChanged);

    public bool CheckBoxOnLeft
    {
        get => (bool)GetValue(CheckBoxOnLeftProperty);
        set => SetValue(CheckBoxOnLeftProperty, value);
    }

    /// <summary>
    /// Rearranges the two grid columns. When the flag is true, the radio sits in column 0 and the
    /// label in column 1. When it is false, the label sits in column 0 and the radio in column 1.
    /// The column widths are swapped to match each case.
    /// </summary>
    private static void CheckBoxOnLeftPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        CustomRadioButton radioButton = bindable as CustomRadioButton;
        if (radioButton == null)
            return;

        var checkOnLeft = (bool)newValue;

        if (checkOnLeft)
        {
            // Column 0 is given star width and column 1 auto width while the radio is on the left.
            radioButton.GridDescription.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
            radioButton.GridDescription.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Auto);
            Grid.SetColumn(radioButton.LblText, 1);
            Grid.SetColumn(radioButton.RadioHolder, 0);
        }
        else
        {
            radioButton.GridDescription.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
            radioButton.GridDescription.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
            Grid.SetColumn(radioButton.LblText, 0);
            Grid.SetColumn(radioButton.RadioHolder, 1);
        }


    }

    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(propertyName: "Text",
            returnType: typeof(string), declaringType: typeof(CustomRadioButton),
            defaultValue: "",
            defaultBindingMode: BindingMode.OneWay);

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// Does nothing when the control is already checked, so a second tap keeps it selected and
    /// raises no event.
    /// </summary>
    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        if (!IsChecked)
        {
            IsChecked = !IsChecked;
            OnCheckChanged?.Invoke(this, IsChecked);
        }


    }
}
