/*
 * A quantity picker control for .NET MAUI, built on a Grid, that exposes IsReward, Quantity and
 * ShowUpDownOption as bindable properties. The constructor points its named child views at the
 * control itself so their bindings read these properties. Tapping add or subtract changes
 * Quantity, typed text is filtered to whole numbers up to 9999, and IsReward switches the control
 * between enabled orange and disabled gray.
 */
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Interfaces;
namespace TalteNor.Controls;

public partial class QtyButton : Grid
{
    /// <summary>
    /// The change callback runs only when the value actually changes, so the default of true leaves
    /// the XAML colors as they are until IsReward is set to false.
    /// </summary>
    public static readonly BindableProperty IsRewardProperty = BindableProperty.Create(nameof(IsReward),
        typeof(bool), typeof(QtyButton), true, propertyChanged: IsRewardPropertyChanged,
        defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty QuantityProperty = BindableProperty.Create(nameof(Quantity), typeof(int),
        typeof(QtyButton), 1, propertyChanged: null, defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty ShowUpDownOptionProperty = BindableProperty.Create(
        nameof(ShowUpDownOption), typeof(bool), typeof(QtyButton), false, propertyChanged: null,
        defaultBindingMode: BindingMode.OneWay);

    public QtyButton()
    {
        try
        {
            InitializeComponent();

            // Without these assignments the children would inherit the page's binding context and
            // their bindings would not find the control's properties.
            TxtQty.BindingContext = this;
            GridAdd.BindingContext = this;
            GridSubtract.BindingContext = this;
            QtyHolder.BindingContext = this;
            TxtQty.Keyboard = Microsoft.Maui.Keyboard.Numeric;
        }
        catch
        {
            throw;
        }
    }

    public bool IsReward
    {
        get => (bool)GetValue(IsRewardProperty);
        set => SetValue(IsRewardProperty, value);
    }

    private static void IsRewardPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var quantityUpDownButton = (QtyButton)bindable;
        if (quantityUpDownButton == null)
            return;

        var rewards = (bool)newValue;

        // Disabling the control also blocks its tap handlers, so a non-reward picker cannot be
        // changed.
        quantityUpDownButton.IsEnabled = rewards;

        if (rewards)
        {
            quantityUpDownButton.QtyHolder.BackgroundColor = Color.FromArgb("#F69400");
            quantityUpDownButton.TxtQty.BackgroundColor = Color.FromArgb("#F69400");
        }
        else
        {
            quantityUpDownButton.QtyHolder.BackgroundColor = Colors.LightGray;
            quantityUpDownButton.TxtQty.BackgroundColor = Colors.LightGray;
        }
    }

    public int Quantity
    {
        get => (int)GetValue(QuantityProperty);
        set => SetValue(QuantityProperty, value);
    }

    public bool ShowUpDownOption
    {
        get => (bool)GetValue(ShowUpDownOptionProperty);
        set => SetValue(ShowUpDownOptionProperty, value);
    }

    private void Subtract_OnTapped(object sender, TappedEventArgs e)
    {
        // Taps never take Quantity below 1, so a tap at 1 leaves it at 1.
        if (Quantity > 1)
            Quantity -= 1;
    }

    private void Add_OnTapped(object sender, TappedEventArgs e)
    {
        Quantity += 1;
    }

    private void TxtQty_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            // Text with a decimal point is rejected by restoring the previous text.
            if (e.NewTextValue.ToString().Contains("."))
            {
                TxtQty.Text = e.OldTextValue;
                return;
            }

            // Empty, non-numeric or overflowing text makes int.Parse throw, and the empty catch
            // leaves that text in place. Typing 10000 after 1000 parses to 10000, which is over
            // the limit, so the text reverts to "1000".
            int length = int.Parse(e.NewTextValue);
            int oldLength = string.IsNullOrEmpty(e.OldTextValue) ? 0 : int.Parse(e.OldTextValue);
            if (length > 9999 || length.ToString().Contains('.'))
                TxtQty.Text = (oldLength).ToString();
        }
        catch
        { }


    }

    private async void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        // Tapping the control selects all of the entry's text through the IDeviceHelper service.
        var deviceHelper = ServiceProvider.GetService<IDeviceHelper>();
        await deviceHelper.SelectAllTextEntry(TxtQty, true);

    }
}
