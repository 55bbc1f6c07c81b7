/*
 * Exposes a bindable item and label color on a control that binds to itself, and raises
 * HomeItemPressed with its item after a shrink-and-restore tap animation.
 */
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class HomeItemControl
{
    public static readonly BindableProperty ItemProperty = BindableProperty.Create(
        nameof(Item), typeof(WebHomeScreenItem), typeof(HomeItemControl), null, BindingMode.OneWay);

    public static readonly BindableProperty LabelColorProperty = BindableProperty.Create(
        nameof(LabelColor), typeof(Color), typeof(HomeItemControl), null, BindingMode.OneWay);

    private readonly TapGestureRecognizer _t  = new();

    public event EventHandler<WebHomeScreenItem>? HomeItemPressed;

    public WebHomeScreenItem Item
    {
        get => (WebHomeScreenItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    public Color LabelColor
    {
        get => (Color)GetValue(LabelColorProperty);
        set => SetValue(LabelColorProperty, value);
    }

    /// <summary>
    /// Dispatched so callers off the UI thread can resize; capping the image height at the width
    /// keeps it no taller than it is wide.
    /// </summary>
    public void SetSize(double width, double height) => Dispatcher.Dispatch(
        () =>
        {
            WidthRequest           = width;
            ItemImage.WidthRequest = width;

            lblDescription.WidthRequest     = width;

            ItemImage.MaximumHeightRequest = width;
        });
    
    
    public HomeItemControl()
    {
        InitializeComponent();
        // XAML bindings resolve against this control's own Item and LabelColor, not an inherited
        // context.
        BindingContext = this;
    }

    private async void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
    {
        await this.ScaleTo(0.7, 100 );
        await this.ScaleTo(1, 100 );

        // Fires only after both 100 ms animations finish, about 200 ms after the tap; Item may
        // still be null.
        HomeItemPressed?.Invoke(this, Item);
    }
}
