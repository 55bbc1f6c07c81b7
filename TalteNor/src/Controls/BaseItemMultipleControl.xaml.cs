/*
 * A MAUI Grid that rebuilds its StackHolder children whenever the bound OnlineBaseSalesItemGroup
 * changes, adding one BaseItemMultipleItem per entry in the group's OnlineBaseSalesItemGroupItems.
 * The static change callback does all the work, while the constructor only loads the XAML and
 * points the description grid at the control.
 */
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class BaseItemMultipleControl : Grid
{
    public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item), typeof(OnlineBaseSalesItemGroup), typeof(BaseItemMultipleControl), null, BindingMode.OneWay, null, ItemPropertyChanged);

    public OnlineBaseSalesItemGroup Item
    {
        get => (OnlineBaseSalesItemGroup)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not BaseItemMultipleControl control)
        {
            return;
        }
        
        // The stack is cleared before the null checks, so a null group or a group with no items
        // leaves it empty instead of showing stale entries.
        control.StackHolder.Children.Clear();

        if (newValue is not OnlineBaseSalesItemGroup obj)
        {
            return;
        }
            
        if(obj.OnlineBaseSalesItemGroupItems == null)
        {
            return;
        }
            
        foreach (var children in obj.OnlineBaseSalesItemGroupItems)
        {
            var baseItem = new BaseItemMultipleItem()
            {
                Item = children,
                VerticalOptions = LayoutOptions.Start
            };
            baseItem.SetBinding(BaseItemMultipleItem.ItemProperty, "Item", BindingMode.TwoWay);
            // The binding on line 76 resolves "Item" against this context, which supplies the
            // same child, so each entry keeps showing its own item.
            baseItem.BindingContext = new
            {
                Item = children,
                OnlineBaseSalesItem = children
            };
  
            control.StackHolder.Children.Add(baseItem);
        }
    }       
    
    public BaseItemMultipleControl()
    {
        InitializeComponent();
        // Only the description grid binds to the control itself, so its XAML bindings resolve
        // against this control's properties, such as Item.
        GridDescription.BindingContext = this;
    }
}
