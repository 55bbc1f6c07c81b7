/*
 * Shows one modifier item and, on each tap, cycles its quantity through 0, 1 and 2, flagging the
 * item as changed whenever the quantity differs from its original. The Item bindable property
 * supplies the CustomizeItem, and its change callback sets the accessibility hint. Both tap
 * handlers run RotateCounter, which changes the shared Item in place, raises property change and
 * OnModifiersChanged with that same instance, then rebuilds the hint. The handlers disable the
 * control around a short fade of the quantity label.
 */
using System.Diagnostics.CodeAnalysis;
using SolleVia.Mobile.Data.Model;
using SolleVia.Mobile.Data.Model.Client;

namespace TalteNor.Controls;

public partial class ModifierControl
{
    public static readonly BindableProperty QtyStringTextProperty = BindableProperty.Create(
        nameof(QtyStringText),
        typeof(string),
        typeof(ModifierControl),
        defaultValue: "NONE",
        defaultBindingMode: BindingMode.TwoWay);
    
    public string QtyStringText
    {
        get { return (string)GetValue(QtyStringTextProperty); }
        set { SetValue(QtyStringTextProperty, value); }
    }

    public event EventHandler<CustomizeItem> OnModifiersChanged;
    
    public ModifierControl()
    {
        
        InitializeComponent();
        // Bindings on these labels then resolve against this control's own properties instead of
        // any inherited binding context.
        lblDescription.BindingContext = this;
        lblQty.BindingContext = this;


    }
    
    public static readonly BindableProperty ItemProperty = BindableProperty
        .Create(propertyName: nameof(Item),
            returnType: typeof(CustomizeItem),
            declaringType: typeof(ModifierControl),
            defaultValue: null,
            propertyChanged: ItemPropertyChanged,
            defaultBindingMode: BindingMode.TwoWay
            );
    
    public CustomizeItem Item
    {
        get { return (CustomizeItem)GetValue(ItemProperty); }
        set { SetValue(ItemProperty, value); }
    }

    /// <summary>
    /// Only builds the accessibility hint; it does not change the item. When ModifyingCode is 2 the
    /// quantity text comes from GetTextFromNumberNoMod, otherwise from GetTextFromNumber, and a
    /// missing quantity counts as 0.
    /// </summary>
    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var partial = (ModifierControl)bindable;
        CustomizeItem item = newValue as CustomizeItem;
        // When Item is set to null or to a non-CustomizeItem, the hint set for the earlier item
        // stays in place.
        if (item is null) return;

        if (partial is not null)
        {
            string qty = "NONE";
            qty = item.ModifyingCode == 2 ? 
                ControlHelper.GetTextFromNumberNoMod(item.Quantity.GetValueOrDefault()) : 
                ControlHelper.GetTextFromNumber(item.Quantity.GetValueOrDefault());
            AutomationProperties.SetIsInAccessibleTree(partial, true);
            SemanticProperties.SetHint(partial,
                $"{item.SalesDescription} Current Selection {qty}. {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Click)}");

        }
    }
    
    public static readonly BindableProperty ShowUpDownOptionProperty = BindableProperty
        .Create(propertyName: nameof(ShowUpDownOption),
            returnType: typeof(bool),
            declaringType: typeof(QtyButton),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay
        );
    
    public bool ShowUpDownOption {
        get { return (bool)GetValue(ShowUpDownOptionProperty); }
        set { SetValue(ShowUpDownOptionProperty, value); }
    }
    /// <summary>
    /// Advances the quantity 0 → 1 → 2 → 0. IsSelected is first cleared, then set again with
    /// ModifyingCode 2 below OriginalQuantity or 5 above it. With OriginalQuantity 1: at 2 it wraps
    /// to 0, which gives code 2 and selected. At 0 it becomes 1, which equals the original, so it
    /// stays unselected and ModifyingCode keeps its earlier value.
    /// </summary>
    private void RotateCounter()
    {
        if (Item.Quantity == 2)
        {
            Item.Quantity = 0;
            Item.IsSelected = false;
            if (Item.Quantity < Item.OriginalQuantity)
            {
                Item.ModifyingCode = 2;
                Item.IsSelected = true;
            }
            if (Item.Quantity > Item.OriginalQuantity)
            {
                Item.ModifyingCode = 5;
                Item.IsSelected = true;
            }
        }
        else
        {
            // A null Quantity stays null here, and both comparisons are then false, so the item
            // ends up unselected.
            Item.Quantity = Item.Quantity + 1;
            Item.IsSelected = false;
            if (Item.Quantity < Item.OriginalQuantity)
            {
                Item.ModifyingCode = 2;
                Item.IsSelected = true;
            }
            if (Item.Quantity > Item.OriginalQuantity)
            {
                Item.ModifyingCode = 5;
                Item.IsSelected = true;
            }

        }

        // Subscribers to OnModifiersChanged get the same Item instance that was just changed, not
        // a copy.
        OnPropertyChanged(nameof(Item));
        OnModifiersChanged?.Invoke(this, Item);
        string qty = "NONE";
        qty = Item.ModifyingCode == 2 ? ControlHelper.GetTextFromNumberNoMod(Item.Quantity.GetValueOrDefault()) : ControlHelper.GetTextFromNumber(Item.Quantity.GetValueOrDefault());
        AutomationProperties.SetIsInAccessibleTree(this, true);
        SemanticProperties.SetHint(this,
            $"{Item.SalesDescription} Current Selection {qty}. {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Change)}");
    }

    /// <summary>
    /// Runs the same rotation as Add_OnTapped. Disabling the control first stops further taps until
    /// the fade has finished.
    /// </summary>
    private async void Subtract_OnTapped(object sender, TappedEventArgs e)
    {
        IsEnabled = false;
        RotateCounter();
        // If a fade is already running, a second one is not started. The quantity still changes
        // and the control is enabled again straight away.
        if (!lblQty.AnimationIsRunning("FadeTo"))
        {
            await lblQty.FadeTo(0.1, 100, Easing.CubicInOut);
            await lblQty.FadeTo(1, 50, Easing.Linear);
        }

        IsEnabled = true;
    }

    private async void Add_OnTapped(object sender, TappedEventArgs e)
    {
        IsEnabled = false;
        RotateCounter();
        if (!lblQty.AnimationIsRunning("FadeTo"))
        {
            await lblQty.FadeTo(0.1, 100, Easing.CubicInOut);
            await lblQty.FadeTo(1, 50, Easing.Linear);
        }
        IsEnabled = true;
    }

    

   
}
