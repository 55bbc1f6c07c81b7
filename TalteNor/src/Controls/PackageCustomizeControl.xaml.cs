/*
 * Shows a package item's product choices and its modifier groups, and keeps the item's modifier
 * mask in step with what the user picks. Setting Item runs ItemPropertyChanged, which fills
 * ProductModifiers, makes sure one product is marked default, rebinds the holders to this control
 * and calls LoadModifiers. LoadModifiers fetches the groups from the IDataSource service for the
 * default product's PLU code, re-applies any saved mask and builds one CustomizeGroupsControl per
 * group. A checked product box changes the default product and reloads the groups, while group
 * events write the mask back to Item and keep one group open at a time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class PackageCustomizeControl
{
    #region Public Properties

    public ObservableCollection<CustomizeGroup> ModifierGroups
    {
        get => (ObservableCollection<CustomizeGroup>)GetValue(ModifierGroupsProperty);
        set => SetValue(ModifierGroupsProperty, value);
    }

    public static readonly BindableProperty ModifierGroupsProperty = BindableProperty.Create(nameof(ModifierGroups),
        typeof(ObservableCollection<CustomizeGroup>), typeof(PackageCustomizeControl), null,
        BindingMode.TwoWay);

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy),
        typeof(bool), typeof(PackageCustomizeControl), false,
        BindingMode.TwoWay);

    public bool IsEditMode
    {
        get => (bool)GetValue(IsEditModeProperty);
        set => SetValue(IsEditModeProperty, value);
    }

    public static readonly BindableProperty IsEditModeProperty = BindableProperty.Create(nameof(IsEditMode),
        typeof(bool), typeof(PackageCustomizeControl), false,
        BindingMode.TwoWay);

    public ObservableCollection<OnlineWebPackageProductModifier> ProductModifiers
    {
        get => (ObservableCollection<OnlineWebPackageProductModifier>)GetValue(ProductModifiersProperty);
        set => SetValue(ProductModifiersProperty, value);
    }

    public static readonly BindableProperty ProductModifiersProperty = BindableProperty.Create(nameof(ProductModifiers),
        typeof(ObservableCollection<OnlineWebPackageProductModifier>), typeof(PackageCustomizeControl), null,
        BindingMode.TwoWay);

    public OnlinePackageItem Item
    {
        get => (OnlinePackageItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item),
        typeof(OnlinePackageItem), typeof(PackageCustomizeControl), null,
        BindingMode.TwoWay, propertyChanged: ItemPropertyChanged);


    #endregion

    #region Private Members

    /// <summary>
    /// True while a check change is being handled, so check-changed events raised during that
    /// handling are ignored.
    /// </summary>
    private bool _processingRadioButtons;

    #endregion

    #region CreateInstance

    public PackageCustomizeControl()
    {
        InitializeComponent();
    }

    #endregion

    #region Private Functions

    /// <summary>
    /// Points each holder's binding context at the control itself so the XAML bindings resolve
    /// against its bindable properties. If QtyHolder's first child is a NarrowUltraLabel, it is
    /// taken out before the rebind and put back afterwards, and any other children are dropped.
    /// </summary>
    private void SetupBindings()
    {
        try
        {
            NarrowUltraLabel? qtyLabel = null;

            if (QtyHolder.Children.Any())
            {
                qtyLabel = QtyHolder.Children[0] as NarrowUltraLabel;
            }

            QtyHolder.Children.Clear();
            Itemholder.BindingContext = this;
            ProductHolder.BindingContext = this;
            InstructionsHolder.BindingContext = this;
            ModifierHolder.BindingContext = this;
            IsBusyHolder.BindingContext = this;
            ContentHolder.BindingContext = this;

            if (qtyLabel != null && QtyHolder != null)
            {
                QtyHolder.Children.Add(qtyLabel);
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Declared async void, so callers don't wait for the fetch, and IsBusy is true while it runs.
    /// The PLU code is the item's own unless the item has product modifiers, in which case the one
    /// marked lDefaultProduct is used, or else the first. For example, an item with PLU 100 and
    /// modifiers A (PLU 200) and B (PLU 300, default) fetches with 300.
    /// </summary>
    private async void LoadModifiers()
    {
        try
        {
            IsBusy = true;
            var nlPLU = Item.nlPLUCode;
            var outletCode = Item.nlOutletCode;

            if (Item.OnlineWebPackageProductModifiers != null &&
                Item.OnlineWebPackageProductModifiers.Any())
            {
                var defaultModifier =
                    Item.OnlineWebPackageProductModifiers.FirstOrDefault(q => q.lDefaultProduct) ??
                    Item.OnlineWebPackageProductModifiers.FirstOrDefault();

                if (defaultModifier != null)
                {
                    nlPLU = defaultModifier.nlPLUCode;
                }
            }

            var result = await ServiceProvider.GetService<IDataSource>().GetModifiersByPluCodeBrasaTix(outletCode,
                nlPLU);

            // A failed result is rethrown so that the catch below shows it in an error dialog.
            if (result.HasError)
            {
                throw result.Error;
            }

            // Groups are sorted by Order before display, and the whole collection is replaced
            // rather than updated in place.
            var modifierGroups = new ObservableCollection<CustomizeGroup>(result.Results.OrderBy(q => q.Order));
            ModifierGroups = modifierGroups;

            // A saved mask re-applies the earlier selections to the freshly fetched groups, so
            // choices carry over after a reload.
            if (!string.IsNullOrEmpty(Item.ModifierMask))
            {
                Common.SelectedModifiersByMask(Item.ModifierMask, ModifierGroups);
            }

            if (ModifierGroups != null)
            {
                foreach (var item in ModifierHolder.Children.OfType<CustomizeGroupsControl>().ToList())
                {
                    item.OnModifierChanged -= CustomizeGroupsControl_OnOnModifierChanged;
                    item.OnCustomizeGroupExpandedChanged += CustomizeGroupsControl_OnOnCustomizeGroupExpandedChanged;
                }

                // The old group controls are removed before the new set is built, so groups aren't
                // shown twice.
                ModifierHolder.Children.Clear();
                bool firstExpanded = true;

                foreach (var item in ModifierGroups)
                {
                    var control = new CustomizeGroupsControl();
                    // The binding context is an anonymous object wrapping the group, so binding to
                    // its Item property hands each child its own group one way.
                    control.SetBinding(CustomizeGroupsControl.CustomizeGroupProperty, nameof(Item), BindingMode.OneWay);
                    control.BindingContext = new
                    {
                        Item = item
                    };
                    control.OnModifierChanged += CustomizeGroupsControl_OnOnModifierChanged;
                    control.OnCustomizeGroupExpandedChanged += CustomizeGroupsControl_OnOnCustomizeGroupExpandedChanged;

                    // Only the first group in Order starts expanded, and the rest keep whatever
                    // IsExpanded value they arrived with.
                    if (firstExpanded)
                    {
                        control.CustomizeGroup.IsExpanded = firstExpanded;
                        firstExpanded = false;
                    }

                    ModifierHolder.Children.Add(control);
                }
            }

            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Runs each time Item is set, and a null value does nothing. ProductModifiers becomes null
    /// when the item has no product modifiers, and otherwise a new collection ordered by nlOrder.
    /// If none is marked default, the first one in the item's own list (not the ordered copy) is
    /// marked, so LoadModifiers has a product to fetch for.
    /// </summary>
    private static async void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            if (newValue == null) return;

            var userControl = (PackageCustomizeControl)bindable;

            if (userControl == null) return;

            var value1 = newValue as OnlinePackageItem;

            if (value1.OnlineWebPackageProductModifiers == null ||
                !value1.OnlineWebPackageProductModifiers.Any())
            {
                userControl.ProductModifiers = null;
            }
            else
            {
                userControl.ProductModifiers =
                    new ObservableCollection<OnlineWebPackageProductModifier>(
                        value1.OnlineWebPackageProductModifiers.OrderBy(q => q.nlOrder));

                if (!value1.OnlineWebPackageProductModifiers.Any(q => q.lDefaultProduct))
                {
                    value1.OnlineWebPackageProductModifiers.FirstOrDefault()
                        .lDefaultProduct = true;
                }
            }

            // The bindings are reset before loading so the holders show the new item while its
            // groups are fetched.
            userControl.SetupBindings();
            userControl.LoadModifiers();
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// A checked product box makes its modifier the only one with lDefaultProduct set, then reloads
    /// the groups for that product's PLU code. The flag is cleared as soon as LoadModifiers
    /// returns, which happens at its first await and not when the fetch finishes.
    /// </summary>
    private void CustomRadioButton_OnOnCheckChanged(object sender, bool e)
    {
        try
        {
            if (!_processingRadioButtons)
            {
                _processingRadioButtons = true;

                if (sender is CustomCheckBox radio)
                {
                    var customizeItem = radio.BindingContext as OnlineWebPackageProductModifier;

                    if (customizeItem != null)
                    {
                        foreach (var item in Item.OnlineWebPackageProductModifiers)
                        {
                            if (item != customizeItem) item.lDefaultProduct = false;
                        }

                        customizeItem.lDefaultProduct = true;
                    }

                    LoadModifiers();
                }

                _processingRadioButtons = false;
            }
        }
        catch (Exception ex)
        {
            _processingRadioButtons = false;
        }
    }

    private void CustomizeGroupsControl_OnOnModifierChanged(object sender, CustomizeItemChangedEventArgs e)
    {
        try
        {
            if (Item != null && ModifierGroups != null)
            {
                // Any change in a group rebuilds the whole mask from every group and stores it on
                // Item, the same form LoadModifiers reads back through SelectedModifiersByMask.
                Item.ModifierMask = Common.GetModifierMask(ModifierGroups);
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Expanding a group collapses all the others, so at most one is open. A collapse event leaves
    /// the other groups unchanged.
    /// </summary>
    private void CustomizeGroupsControl_OnOnCustomizeGroupExpandedChanged(object? sender, CustomizeGroup e)
    {
        try
        {
            if (ModifierGroups != null && e.IsExpanded)
            {
                ModifierGroups.Where(q => q != e).ForEach(q => { q.IsExpanded = false; });
            }
        }
        catch (Exception ex)
        {
        }
    }

    #endregion
}
