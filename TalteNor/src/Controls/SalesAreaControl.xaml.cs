/*
 * Keeps a bindable collection of SalesArea entries as a single choice. When a collection is
 * assigned, it makes sure one entry is selected. When a check box changes, that box's entry
 * becomes the only selected one and ProductChanged reports it. A flag stops the control from
 * handling check changes that its own IsSelected updates may raise.
 */
using SolleVia.Mobile.Data.Model;
using System.Collections.ObjectModel;

namespace TalteNor.Controls;

public partial class SalesAreaControl : Grid
{
    public event EventHandler<SalesArea>? ProductChanged;
    /// <summary>
    /// One-way bindable property; every new collection passes through ItemPropertyChanged.
    /// </summary>
    public static readonly BindableProperty ItemProperty =
    BindableProperty.Create(propertyName: "Item",
                                returnType: typeof(ObservableCollection<SalesArea>),
                                declaringType: typeof(SalesAreaControl),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay,
                                 propertyChanged: ItemPropertyChanged);
    public ObservableCollection<SalesArea>? Item
    {
        get => (ObservableCollection<SalesArea>)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }
    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            if (bindable is not SalesAreaControl salesAreaControl)
                return;
            if (newValue is null)
                return;
            ObservableCollection<SalesArea>? items = newValue as ObservableCollection<SalesArea>;
            // Ordering by description decides which entry wins when several are already selected.
            // If none is, the first by description gets selected: entries "B" and "A" with no
            // selection leave "A" selected.
            var selectedItem = items.OrderBy(q => q.tSalesAreaDescription)
                .FirstOrDefault(q => q.IsSelected);
            if (selectedItem == null)
            {
                selectedItem = items.OrderBy(q => q.tSalesAreaDescription).FirstOrDefault();
                if (selectedItem != null)
                    selectedItem.IsSelected = true;
            }
        }
        catch (Exception) { }    
    }
    /// <summary>
    /// Set while the entries are being reselected, so nested check-change calls return without
    /// doing anything.
    /// </summary>
    private bool _processingRadioButtons;
    private async void CustomRadioButton_OnOnCheckChanged(object? sender, bool e)
    {
        try
        {
            if (!_processingRadioButtons)
            {
                _processingRadioButtons = true;
                if (sender is CustomCheckBox choices)
                {
                    if (choices.BindingContext is SalesArea item)
                    {
                        // Item must already be set; a null here throws, and the exception is shown
                        // in the error dialog.
                        foreach (SalesArea pickupsAreaModel in Item!)
                        {
                            if (pickupsAreaModel != item)
                                pickupsAreaModel.IsSelected = false;
                        }
                        item.IsSelected = true;
                        // Raised only after the other entries have been cleared, so handlers see
                        // the final selection.
                        ProductChanged?.Invoke(this, item);
                    }
                }
                _processingRadioButtons = false;
            }
        }
        catch (Exception ex)
        {
            // The flag is cleared here too, so later checks are still handled.
            _processingRadioButtons = false;
            await ServiceProvider.GetService<TalteNor.ViewModel.Interfaces.IDialog>().ShowDialog("Error", ex, false);
        }
    }

    public SalesAreaControl()
	{
		InitializeComponent();
        // Points the XAML bindings under Holder at this control, so they can reach Item.
        Holder.BindingContext = this;
	}
}
