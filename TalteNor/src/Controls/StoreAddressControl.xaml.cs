/*
 * Code-behind for an address control with two bindable properties, a store location and a
 * single-line flag (default false), whose elements bind to this instance, and a tap handler that
 * shows or hides a store-hours grid.
 */
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class StoreAddressControl
{
    public static readonly BindableProperty IsSingleAddressLineProperty =
        BindableProperty.Create(nameof(IsSingleAddressLine), typeof(bool), typeof(StoreAddressControl), false);

    public bool IsSingleAddressLine
    {
        get => (bool)GetValue(IsSingleAddressLineProperty);
        set => SetValue(IsSingleAddressLineProperty, value);
    }

    public static readonly BindableProperty StoreProperty =
        BindableProperty.Create(nameof(Store), typeof(StoreLocation), typeof(StoreAddressControl), null);

    public StoreLocation? Store
    {
        get => (StoreLocation)GetValue(StoreProperty);
        set => SetValue(StoreProperty, value);
    }

    public StoreAddressControl()
    {
        InitializeComponent();
        // Using TopLayout rather than the control keeps the control's own BindingContext
        // inherited, so outer bindings to Store still resolve.
        TopLayout.BindingContext = this;
    }

    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        GrdHours.IsVisible = !GrdHours.IsVisible;
        // The arrow follows the new state: up.png while hours are visible, down.png when hidden.
        ImageUpDown.Source = ImageSource.FromFile(GrdHours.IsVisible ? "up.png" : "down.png");
    }
}
