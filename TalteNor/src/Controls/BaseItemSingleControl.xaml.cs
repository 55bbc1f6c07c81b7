/*
 * A grid that shows one group of sales items and acts like a radio group over its items. Setting
 * Item picks a default selection, and a checkbox change deselects every other item in the group.
 */
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class BaseItemSingleControl : Grid
{
    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item), typeof(OnlineBaseSalesItemGroup),
            typeof(BaseItemSingleControl), default(OnlineBaseSalesItemGroup), BindingMode.OneWay, null,
            ItemPropertyChanged);

    /// <summary>
    /// Set while the handler updates items, so that check changes raised during that update are
    /// ignored.
    /// </summary>
    private bool _processingRadioButtons;

    public BaseItemSingleControl()
    {
        InitializeComponent();

        // Lets the description grid's bindings read Item from this control.
        GridDescription.BindingContext = this;
    }

    public OnlineBaseSalesItemGroup Item
    {
        get => (OnlineBaseSalesItemGroup)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (BaseItemSingleControl)bindable;
        if (control == null)
        {
            return;
        }

        if (control.Item == null)
        {
            return;
        }

        var itemIsSelected = control.Item.OnlineBaseSalesItemGroupItems.FirstOrDefault(q => q.IsSelected == true);
        // Keeps an existing selection; otherwise picks the lowest nlOrder, so orders 3, 1, 2
        // select the item with 1. An empty list selects nothing.
        var itemToSelect = itemIsSelected ??
                           control.Item.OnlineBaseSalesItemGroupItems.OrderBy(q => q.nlOrder).FirstOrDefault();
        if (itemToSelect != null)
        {
            itemToSelect.IsSelected = true;
        }
    }

    private void CustomButton_OnOnCheckChanged(object? sender, bool e)
    {
        if (!_processingRadioButtons)
        {
            _processingRadioButtons = true;
            if (sender is CustomCheckBox checkbox)
                if (checkbox.BindingContext is OnlineBaseSalesItemGroupItem selectedItem)
                {
                    foreach (var other in Item.OnlineBaseSalesItemGroupItems)
                        if (other != selectedItem)
                        {
                            other.IsSelected = false;
                        }

                    // Set even when the event was an uncheck, so one item always stays selected.
                    selectedItem.IsSelected = true;
                }

            _processingRadioButtons = false;
        }
    }
}
