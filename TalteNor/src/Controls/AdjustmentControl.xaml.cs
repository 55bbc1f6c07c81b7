/*
 * Shows an adjustment grid for a bindable OpenOrder. Whenever Item changes, the Itemholder child
 * is emptied and then refilled with the grid that ControlHelper.BuildAdjustmentGrid builds from
 * the new order. Setting Item to null leaves the holder empty.
 */
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class AdjustmentControl : Grid
{
    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        AdjustmentControl control = (AdjustmentControl)bindable;

        var orderItem = newValue as OpenOrder;

        if (control == null)
        {
            return;
        }

        try
        {
            // Clearing comes before the null check, so an old grid never stays behind when Item is
            // reset to null.
            control.Itemholder.Children.Clear();
            if (orderItem == null)
            {
                return;
            }
            control.Itemholder.Children.Add(ControlHelper.BuildAdjustmentGrid(orderItem));
        }
        catch (Exception)
        {

        }
    }

    public static readonly BindableProperty ItemProperty =
      BindableProperty.Create(nameof(Item), typeof(OpenOrder), typeof(AdjustmentControl), propertyChanged: ItemPropertyChanged);

    public OpenOrder Item
    {
        get { return (OpenOrder)GetValue(ItemProperty); }
        set { SetValue(ItemProperty, value); }
    }


    public AdjustmentControl()
    {
        InitializeComponent();
    }
}
