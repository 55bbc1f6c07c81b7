/*
 * Makes the checkboxes for the product modifiers in Item act like radio buttons. When a checkbox
 * changes, its bound modifier becomes the only one with lDefaultProduct set, and OnProductChanged
 * is raised with it. SelectedItem is not changed by this code.
 */
using System.Collections.ObjectModel;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class ProductControl : Grid
{
    public ProductControl()
    {
        InitializeComponent();

        // Initialize BindingContext for the nested layouts
        GridDescription.BindingContext = this;
        ItemHolder.BindingContext = this;
    }

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(OnlineProductModifier), typeof(ProductControl));

    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item), typeof(ObservableCollection<OnlineProductModifier>), typeof(ProductControl));

    public event EventHandler<OnlineProductModifier> OnProductChanged;
    /// <summary>
    /// Set while the handler runs, so check events raised by the flag changes it makes are ignored.
    /// </summary>
    private bool _processingRadioButtons = false;
    public OnlineProductModifier SelectedItem
    {
        get => (OnlineProductModifier)GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public ObservableCollection<OnlineProductModifier> Item
    {
        get => (ObservableCollection<OnlineProductModifier>)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    private void CustomCheckBox_OnOnCheckChanged(object sender, bool e)
    {
        if (_processingRadioButtons) return;

        _processingRadioButtons = true;

        // Identify the checkbox sending the event
        var checkbox = sender as CustomCheckBox;
        var checkedItem = checkbox?.BindingContext as OnlineProductModifier;
        // A sender that is not a CustomCheckBox, or whose binding context is not a modifier,
        // changes nothing and raises no event.
        if (checkedItem != null)
        {
            // Set lDefaultProduct for all items to false
            foreach (var item in Item)
            {
                // With three items and the second checked, the first and third become false and
                // the second true.
                if (item != checkedItem)
                {
                    item.lDefaultProduct = false;
                }
            }

            // Set lDefaultProduct for the selected item
            checkedItem.lDefaultProduct = true;

            // Fire the event to update the Product
            OnProductChanged?.Invoke(this, checkedItem);
        }

        _processingRadioButtons = false;
    }
}
