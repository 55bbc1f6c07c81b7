/*
 * Shows one WebSalesMenu entry as a tappable tile. A tap fades the tile out and back in, then
 * raises MenuPressed with the bound Item.
 */
using SolleVia.Mobile.Data.Model;
using System;

namespace TalteNor.Controls;

public partial class MenuItemControl : ContentView
{
    public MenuItemControl()
    {
        InitializeComponent();
        // Binds the inner holder to the control itself, so its XAML bindings read Item instead of
        // the parent's binding context.
        controlHolder.BindingContext = this;
    }

    public void SetSize(double width, double height)
    {
        this.Dispatcher.Dispatch(() =>
        {
            this.WidthRequest = width;
            // Keeps the description label 20 narrower than the tile. For example, a width of 200
            // gives the label 180.
            lblDescription.WidthRequest = width - 20;
        });
    }

    public WebSalesMenu Item
    {
        get { return (WebSalesMenu)GetValue(ItemProperty); }
        set { SetValue(ItemProperty, value); }
    }

    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item), typeof(WebSalesMenu), typeof(MenuItemControl), null, BindingMode.OneWay);

    public event EventHandler<WebSalesMenu> MenuPressed;

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // Skips taps while the fade animation is running, so rapid taps don't stack fades or raise
        // MenuPressed repeatedly.
        if (!this.AnimationIsRunning("FadeTo"))
        {
            await this.FadeTo(0.2, 100);
            await this.FadeTo(1, 100);
            this.MenuPressed?.Invoke(this, this.Item);
        }
    }
}
