/*
 * A MAUI control that shows an outlet pickup area and lets the user choose an extra whole-number
 * value from a picker. Setting the OutletPickupArea bindable property runs a static callback. The
 * callback rebuilds the picker items from the area's min-to-max range when the prompt flag is on,
 * then selects the stored value or the first item. Choosing an item writes its Value back into
 * PickupArea.SelectedValue, so the picker and the model stay in step. A tap focuses the picker,
 * and checkbox changes are passed on through OnCheckChanged.
 */
using System.Collections.ObjectModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class PickupAreaControl
{
    public static readonly BindableProperty OutletPickupAreaProperty = BindableProperty.Create(
        propertyName: nameof(OutletPickupArea),
        returnType: typeof(OutletPickupArea),
        declaringType: typeof(PickupAreaControl),
        defaultValue: null,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: ItemPropertyChanged);

    public PickupAreaControl()
    {
        try
        {
            InitializeComponent();
            // Pointing these elements at the control itself makes their XAML bindings resolve
            // against OutletPickupArea and the control's other members, not against the inherited
            // page context.
            GridDescription.BindingContext = this;
            grdOne.BindingContext = this;
            grdTwo.BindingContext = this;
            valuePicker.BindingContext = this;
        }
        catch (Exception)
        {
            throw;
        }
    }

    public OutletPickupArea OutletPickupArea
    {
        get => (OutletPickupArea)GetValue(OutletPickupAreaProperty);
        set => SetValue(OutletPickupAreaProperty, value);
    }

    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
         
            PickupAreaControl thisControl = (PickupAreaControl)bindable;
            if (thisControl is null)
            {
                return;
            }
            
            OutletPickupArea localNewValue = newValue as OutletPickupArea;
            if (newValue is null)
            {
                return;
            }
            
            ObservableCollection<ValueItem> value = new ObservableCollection<ValueItem>();

            // For example, min 1 and max 3 give items 1, 2 and 3, described as "1", "2" and "3".
            // If min is greater than max, or the prompt flag is off, the picker gets an empty
            // list.
            if (localNewValue != null && localNewValue.PickupArea.lPickupAreaExtraValuePrompt)
            {
                for (int i = localNewValue.PickupArea.nlExtraValueMin;
                     i <= localNewValue.PickupArea.nlExtraValueMax;
                     i++)
                {
                    value.Add(new ValueItem() { Value = i, Description = i.ToString() });
                }
            }

            // Items are assigned before selection so that SelectedIndex refers to the new list.
            thisControl.valuePicker.ItemsSource = value;

            // Ποια επιλογή πρέπει να είραι επιλεγμένη
            if (localNewValue.PickupArea.SelectedValue > 0)
            {
                // A SelectedValue of 2 with items 1 to 3 selects index 1. A value outside the
                // range leaves the selection unchanged.
                var selectedItem = value.FirstOrDefault(q => q.Value == localNewValue.PickupArea.SelectedValue);
                if (value.Count > 0 && selectedItem != null )
                {
                    thisControl.valuePicker.SelectedIndex = value.IndexOf(selectedItem);
                }
            }
            else
            {
                // When nothing is stored yet, the first item is chosen. The index-changed handler
                // then writes its value back to SelectedValue.
                if (value.Count > 0)
                {
                    // Προεπιλογή
                    thisControl.valuePicker.SelectedIndex = 0;
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

   
    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        try
        {
            // The 2 ms delay runs on a pool thread. The continuation resumes on the UI context
            // before calling Focus.
            await Task.Run(async () => { await Task.Delay(2); });
            valuePicker.Focus();
        }
        catch (Exception ex)
        {
            var dialog = ServiceProvider.GetService<IDialog>();
            await dialog.ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Raised with this control as sender, carrying the inner checkbox's new state.
    /// </summary>
    public event EventHandler<bool> OnCheckChanged;
    private void CustomCheckBox_OnCheckChanged(object sender, bool e)
    {
        
        OnCheckChanged?.Invoke(this, e);
    }

    private void ValuePicker_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            object selected = valuePicker.SelectedItem;
            if (selected is not null)
            {
                // Have at least one element selected
                if (selected is ValueItem valueItem)
                {
                    if (OutletPickupArea is not null && OutletPickupArea.PickupArea is not null)
                    {
                        // A cleared selection (null item) is ignored, so SelectedValue keeps its
                        // last value.
                        OutletPickupArea.PickupArea.SelectedValue = valueItem.Value;
                    }
                       
                }
            }
        }
        catch
        {

        }
    }
}
