/*
 * A MAUI control that shows one group item with a quantity label that cycles through values when
 * tapped. Setting Item rebinds the label with a converter chosen by whether the item's group is a
 * modifying menu, and sets an accessibility hint. Both tap handlers run the same rotation, which
 * wraps the quantity back to zero past its maximum, updates selection and refreshes the hint, with
 * the control disabled during the fade.
 */
using FFImageLoading.Maui;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BaseItemMultipleItem : StackLayout
{
    public static readonly BindableProperty QtyStringTextProperty =
        BindableProperty.Create(nameof(QtyStringText), typeof(string), typeof(BaseItemMultipleItem), "NO",
            BindingMode.TwoWay);

    public string QtyStringText
    {
        get => (string)GetValue(QtyStringTextProperty);
        set => SetValue(QtyStringTextProperty, value);
    }

    /// <summary>
    /// Values that are not an OnlineBaseSalesItemGroupItem, null included, return early and leave
    /// the previous binding and hint in place.
    /// </summary>
    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (BaseItemMultipleItem)bindable;
        if (newValue is not OnlineBaseSalesItemGroupItem menuItem)
        {
            return;
        }

        if (control != null)
        {
            string qty = "";
            // A null group falls to the default branch, so it gets the non-modifying converter and
            // text.
            switch (menuItem.OnlineBaseSalesItemGroup != null && menuItem.OnlineBaseSalesItemGroup.IsModifyingMenu)
            {
                case true:
                    control.TxtQty.SetBinding(Label.TextProperty, "Quantity", BindingMode.TwoWay, new QuantityToTextConverterBaseItem());
                    qty = ControlHelper.GetTextFromNumber(menuItem.Quantity.Value);
                    break;
                default:
                    control.TxtQty.SetBinding(Label.TextProperty, "Quantity", BindingMode.TwoWay, new QuantityToYesNoDobuleConverter());
                    qty = ControlHelper.GetTextFromNumberNoMod(menuItem.Quantity.Value);
                    break;
            }

            // The context is set after SetBinding so the "Quantity" path resolves against the new
            // item.
            control.TxtQty.BindingContext = newValue;
            // Item already holds newValue inside this callback, so the hint describes the new
            // item.
            control.SetValue(SemanticProperties.HintProperty,
                $"{control.Item?.tDescription} Current Selection {qty} {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Click)}");
        }
    }

    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item), typeof(OnlineBaseSalesItemGroupItem), typeof(BaseItemMultipleItem), null,
            BindingMode.TwoWay, propertyChanged: ItemPropertyChanged);

    public static readonly BindableProperty ShowUpDownOptionProperty =
        BindableProperty.Create(nameof(ShowUpDownOption), typeof(bool), typeof(QtyButton), false,
            BindingMode.TwoWay);

    public OnlineBaseSalesItemGroupItem Item
    {
        get => (OnlineBaseSalesItemGroupItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }
    
    public bool ShowUpDownOption
    {
        get => (bool)GetValue(ShowUpDownOptionProperty);
        set => SetValue(ShowUpDownOptionProperty, value);
    }

    public BaseItemMultipleItem()
    {
        InitializeComponent();

        // These grids bind to the control itself, so their bindings read its properties, while
        // TxtQty binds to Item.
        GridDescription.BindingContext = this;
        GridQtyText.BindingContext = this;
    }

    private void RotateCounter()
    {
        // The maximum is 2 for a modifying item and 1 otherwise, so quantities cycle 0→1→2→0 or
        // 0→1→0. Item must be set before a tap.
        if (Item.Quantity == (Item.IsModifyingItem ? 2 : 1))
        {
            Item.Quantity = 0;
            // Returning to OriginalQuantity clears IsSelected, so only a changed quantity counts
            // as selected.
            Item.IsSelected = Item.Quantity != Item.OriginalQuantity;
        }
        else
        {
            Item.Quantity = Item.Quantity + 1;
            Item.IsSelected = Item.Quantity != Item.OriginalQuantity;
        }

        // Uses the same branch as ItemPropertyChanged so the hint text matches the label's format.
        string qty = "";
        switch (Item.OnlineBaseSalesItemGroup != null && Item.OnlineBaseSalesItemGroup.IsModifyingMenu)
        {
            case true:
                qty = ControlHelper.GetTextFromNumber(Item.Quantity.Value);
                break;
            default:
                qty = ControlHelper.GetTextFromNumberNoMod(Item.Quantity.Value);
                break;
        }

        this.SetValue(SemanticProperties.HintProperty,
            $"{Item?.tDescription} Current Selection {qty} {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Click)}");
    }

    async void Subtract_OnTapped(object sender, TappedEventArgs e)
    {
        // Disabling blocks further taps until the fade ends. IsEnabled is restored even when the
        // fade is skipped.
        IsEnabled = false;
        RotateCounter();

        // To prevent mulitle taps from being processed
        if (!TxtQty.AnimationIsRunning("FadeTo"))
        {
            await TxtQty.FadeTo(0.1, 100, Easing.CubicInOut);
            await TxtQty.FadeTo(1, 50, Easing.Linear);
        }

        IsEnabled = true;
    }

    /// <summary>
    /// Add and Subtract behave the same. Both advance the counter in one direction.
    /// </summary>
    async void Add_OnTapped(object sender, TappedEventArgs e)
    {
        IsEnabled = false;
        RotateCounter();

        // To prevent mulitle taps from being processed
        if (!TxtQty.AnimationIsRunning("FadeTo"))
        {
            await TxtQty.FadeTo(0.1, 100, Easing.CubicInOut);
            await TxtQty.FadeTo(1, 50, Easing.Linear);
        }

        IsEnabled = true;
    }
}
