/*
 * A Grid that presents a bindable collection of pickup areas as radio-style choices and keeps
 * their IsSelected flags in step. Assigning Areas runs a callback that marks the lowest-ordered
 * area as selected when none is. When a child PickupAreaControl reports being checked, every other
 * area is cleared, that area is marked, and PickupAreaChanged is raised. A flag guards against
 * nested check events fired while these flags change.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Shapes;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public class ValueItem
{
    public int Value { get; set; }
    public string Description { get; set; }
}

public partial class PickupAreasControl : Grid
{
    /// <summary>
    /// Two-way bindable collection; each new value runs ItemPropertyChanged, which can change the
    /// items' IsSelected.
    /// </summary>
    public static readonly BindableProperty AreasProperty = BindableProperty.Create(nameof(Areas), typeof(ObservableCollection<OutletPickupArea>), typeof(PickupAreasControl), null, BindingMode.TwoWay, null, ItemPropertyChanged);

    private bool _processingRadioButtons = false;
    
    public PickupAreasControl()
    {
        InitializeComponent();
        // Bindings inside the named Holder element resolve against this control, so they can reach
        // Areas.
        Holder.BindingContext = this;
    }

    public event EventHandler<OutletPickupArea> PickupAreaChanged;

    public ObservableCollection<OutletPickupArea> Areas
    {
        get => (ObservableCollection<OutletPickupArea>)GetValue(AreasProperty);
        set => SetValue(AreasProperty, value);
    }

    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            var sender = bindable as PickupAreasControl;
            if (sender == null)
            {
                return;
            }

            // A null collection leaves the selection untouched.
            if (newValue == null)
            {
                return;
            }

            var list = newValue as ObservableCollection<OutletPickupArea>;
            // If any item is already selected, the one with the lowest nlOrder is found and
            // nothing changes. With nlOrder 3, 1, 2 and none selected, the item with 1 is selected
            // instead.
            var select = list.OrderBy(q => q.PickupArea.nlOrder).FirstOrDefault(q => q.PickupArea.IsSelected);
            if (select == null)
            {
                select = list.OrderBy(q => q.PickupArea.nlOrder).FirstOrDefault();
                if (select != null)
                {
                    select.PickupArea.IsSelected = true;
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    public static readonly BindableProperty SelectedAreaProperty = BindableProperty.Create(nameof(SelectedArea), typeof(OutletPickupArea), typeof(PickupAreasControl), null, BindingMode.TwoWay, null, SelectedAreaPropertyChanged);

    public OutletPickupArea SelectedArea
    {
        get => (OutletPickupArea)GetValue(SelectedAreaProperty);
        set => SetValue(SelectedAreaProperty, value);
    }

    private static void SelectedAreaPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            var sender = bindable as PickupAreasControl;
            if (sender == null)
            {
                return;
            }
        }
        catch (Exception ex)
        {
        }
    }

    private async void CustomRadioButton_OnOnCheckChanged(object sender, Boolean e)
    {
        try
        {
            // Checks raised while the flags below are being changed are ignored entirely.
            if (_processingRadioButtons == false)
            {
                // Only checked transitions drive the selection, so unchecks return at once.
                if (e == false)
                {
                    return;
                }

                _processingRadioButtons = true;
                var s = sender as PickupAreaControl;
                if (s != null)
                {
                    // sender is the PickupAreaControl
                    var item = s.BindingContext as OutletPickupArea;
                    if (item != null)
                    {
                        // radio is selected
                        if (Areas != null)
                        {
                            foreach (var t in Areas)
                            {
                                // Compares references, so only the checked instance keeps its
                                // flag.
                                if (t != item)
                                {
                                    t.PickupArea.IsSelected = false;
                                }
                            }
                        }

                        item.PickupArea.IsSelected = true;
                        // Raised after all flags are set, so subscribers see the final selection.
                        PickupAreaChanged?.Invoke(this, item);
                    }
                }

                _processingRadioButtons = false;
            }
        }
        catch (Exception ex)
        {
            // If an exception escapes after the flag is set, it is cleared so later checks are
            // still handled.
            _processingRadioButtons = false;
            // Failures are shown to the user through the registered IDialog rather than escaping
            // the async void handler.
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }
}
