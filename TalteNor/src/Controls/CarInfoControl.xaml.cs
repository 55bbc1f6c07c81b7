/*
 * Fills a vehicle-type picker and a vehicle-color picker from a bound collection of
 * DriveThruAutoDescription entries, preselects both from a bound CarInformation, and writes the
 * user's picks back into that CarInformation. Replacing OptionsCollection rebuilds both pickers'
 * item lists. Replacing CarInfo sets their selections. Picker selection events look up the
 * matching entry and copy its description into CarInfo.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class  CarInfoControl: StackLayout
{

    public CarInfoControl()
    {
        try
        {
            this.InitializeComponent();
            // Pointing the three stacks at the control itself makes their XAML bindings resolve
            // against this control's properties instead of any inherited context.
            Stack1.BindingContext=this;
            Stack2.BindingContext=this;
            Stack3.BindingContext=this;
            
        }
        catch (Exception ex)
        {
            throw;
        }

    }
    /// <summary>
    /// The callback runs only when the collection object is replaced; adding to or removing from
    /// the same collection does not refill the pickers.
    /// </summary>
    public static readonly BindableProperty OptionsCollectionProperty =
        BindableProperty.Create(nameof(OptionsCollection), typeof(ObservableCollection<DriveThruAutoDescription>), typeof(CarInfoControl), null, BindingMode.OneWay, propertyChanged: ItemPropertyChanged);

    public ObservableCollection<DriveThruAutoDescription> OptionsCollection
    {
        get => (ObservableCollection<DriveThruAutoDescription>)GetValue(OptionsCollectionProperty);
        set => SetValue(OptionsCollectionProperty, value);
    }
    private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            CarInfoControl ctrl = (CarInfoControl)bindable;
            if (ctrl == null) return;
            // A null collection leaves the pickers' current items as they are.
            if (newValue == null) return;
            var items=newValue as ObservableCollection<DriveThruAutoDescription>;
            if (items != null)
            {
                ctrl.VehicleTypePicker.Items.Clear();
                // Entries with nbType 2 that are not deleted feed the type picker, sorted by
                // description. For example, "Van" and "Sedan" (type 2) plus "Red" (type 1) give
                // the type picker Sedan then Van, and the color picker Red. Duplicate descriptions
                // are added twice.
                items.Where(q => q.lDeleted == false && q.nbType == 2).OrderBy(q=>q.tDescription).ToList().ForEach(q =>
                {
                    ctrl.VehicleTypePicker.Items.Add(q.tDescription);
                });

                ctrl.VehicleColorPicker.Items.Clear();
                items.Where(q => q.lDeleted == false && q.nbType == 1).OrderBy(q=>q.tDescription).ToList().ForEach(q =>
                {
                    ctrl.VehicleColorPicker.Items.Add(q.tDescription);
                });
            }
        }
        catch (Exception ex)
        {

        }

    }

    /// <summary>
    /// When CarInfo is replaced, its stored type and color are pushed into the two pickers'
    /// selections.
    /// </summary>
    public static readonly BindableProperty CarInfoProperty =
        BindableProperty.Create(nameof(CarInfo), typeof(CarInformation), typeof(CarInfoControl), null, BindingMode.OneWay, propertyChanged: CarInfoPropertyChanged);

    public CarInformation CarInfo
    {
        get => (CarInformation)GetValue(CarInfoProperty);
        set => SetValue(CarInfoProperty, value);
    }

    private static void CarInfoPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            var ctrl = (CarInfoControl)bindable;
            if (ctrl == null) return;
            if (newValue == null) return;
            var items=newValue as CarInformation;
            if (items != null)
            {
                // SelectedItem is matched against the picker's item strings, so these descriptions
                // need to already be among the items loaded from OptionsCollection.
                ctrl.VehicleTypePicker.SelectedItem = items.VehicleType;
                ctrl.VehicleColorPicker.SelectedItem = items.VehicleColor;
            }
        }
        catch (Exception ex)
        {

        }
    }
    private async void VehicleType_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // Waits about 100 ms before focusing the picker, which opens it from a tap on the
            // surrounding element.
            await Task.Run(() => Task.Delay(100));
            VehicleTypePicker.Focus();
        }
        catch (Exception exception)
        {
            // The dialog service is resolved at the moment an error occurs.
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);
        }
    }
    private async void VehicleType_OnSelectedIndexChanged(object? sender, EventArgs e)
    {
        try
        {
            // Uses the same filter as when the picker was filled. If nothing is selected,
            // SelectedItem is null and no entry matches, so VehicleType becomes null.
            var result=OptionsCollection.FirstOrDefault(q => q.lDeleted == false && q.nbType == 2 && q.tDescription == VehicleTypePicker.SelectedItem?.ToString());
            // Without a bound CarInfo, the choice stays only in the picker.
            if (CarInfo != null)
            {
                CarInfo.VehicleType = result?.tDescription;
            }
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);
        }
    }


    private async void VehicleColor_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            await Task.Run(() => Task.Delay(100));
            VehicleColorPicker.Focus();
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);
        }
    }

    private async void VehicleColor_OnSelectedIndexChanged(object? sender, EventArgs e)
    {
        try
        {
            // Mirrors the type lookup using nbType 1, so an unmatched selection clears
            // VehicleColor.
            var result = OptionsCollection.FirstOrDefault(q =>
                q.lDeleted == false && q.nbType == 1 && q.tDescription == VehicleColorPicker.SelectedItem?.ToString());
            if (CarInfo != null)
            {
                CarInfo.VehicleColor = result?.tDescription;
            }
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);
        }
    }
}
