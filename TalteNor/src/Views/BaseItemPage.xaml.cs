using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// A base item (menu item type 53) set up by BaseItemViewModel.SetupViewModel: the parts of each of
/// its groups, its quantity and instructions; AddCmd puts it on the order and goes back.
/// </summary>
public partial class BaseItemPage : MyBasePage, IDisposable
{
    private BaseItemViewModel _vm;

    public BaseItemPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        BindableLayout.SetItemTemplateSelector(BaseItemGroupHolder, new BaseItemGroupTemplateSelector
        {
            ChoiceGroup = (DataTemplate)Resources["ChoiceGroupTemplate"],
            ModifyingGroup = (DataTemplate)Resources["ModifyingGroupTemplate"]
        });

        _vm = ServiceProvider.GetService<BaseItemViewModel>();

        // A choice group always has one item chosen: the one the masks chose, else its first.
        foreach (var group in _vm?.BaseItemGroups?.Where(q => !q.IsModifyingMenu) ?? Enumerable.Empty<OnlineBaseSalesItemGroup>())
        {
            if (!group.OnlineBaseSalesItemGroupItems.Any(q => q.IsSelected == true))
            {
                var first = group.OnlineBaseSalesItemGroupItems.OrderBy(q => q.nlOrder).FirstOrDefault();
                if (first != null)
                    first.IsSelected = true;
            }
        }

        BindingContext = _vm;
    }

    /// <summary>
    /// Choosing an item of a choice group leaves it the only one chosen there.
    /// </summary>
    private void ChooseBaseItem_OnClicked(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not OnlineBaseSalesItemGroupItem item || (_vm?.IsBusy ?? true))
            return;

        var group = _vm.BaseItemGroups?.FirstOrDefault(q => q.OnlineBaseSalesItemGroupItems.Contains(item));
        if (group == null)
            return;

        foreach (var other in group.OnlineBaseSalesItemGroupItems)
            other.IsSelected = other == item;
    }

    /// <summary>
    /// An item of a modifying group goes up to 2 (double) when it is a modifying item, else up to 1,
    /// and down to 0; it is selected while it differs from the amount it came with, as the masks
    /// of Common read it.
    /// </summary>
    private void AddBaseItem_OnClicked(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not OnlineBaseSalesItemGroupItem item || (_vm?.IsBusy ?? true))
            return;

        if (item.Quantity.GetValueOrDefault() < (item.IsModifyingItem ? 2 : 1))
        {
            item.Quantity = item.Quantity.GetValueOrDefault() + 1;
            item.IsSelected = item.Quantity != item.OriginalQuantity;
        }
    }

    private void SubtractBaseItem_OnClicked(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not OnlineBaseSalesItemGroupItem item || (_vm?.IsBusy ?? true))
            return;

        if (item.Quantity.GetValueOrDefault() > 0)
        {
            item.Quantity = item.Quantity.GetValueOrDefault() - 1;
            item.IsSelected = item.Quantity != item.OriginalQuantity;
        }
    }

    // The modifier buttons sit in templates that may be built while the view model is busy, so
    // their commands are checked when tapped rather than bound.
    private void SubtractModifier_OnClicked(object sender, EventArgs e)
    {
        var item = (sender as BindableObject)?.BindingContext as CustomizeItem;
        if (_vm != null && _vm.SubtractModifierCmd.CanExecute(item))
        {
            _vm.SubtractModifierCmd.Execute(item);
        }
    }

    private void AddModifier_OnClicked(object sender, EventArgs e)
    {
        var item = (sender as BindableObject)?.BindingContext as CustomizeItem;
        if (_vm != null && _vm.AddModifierCmd.CanExecute(item))
        {
            _vm.AddModifierCmd.Execute(item);
        }
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }

    public void Dispose()
    {
        try
        {
            _vm = null;
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Picks the template of a base item group by its kind (IsModifyingMenu).
    /// </summary>
    private class BaseItemGroupTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ChoiceGroup { get; set; }
        public DataTemplate ModifyingGroup { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is OnlineBaseSalesItemGroup { IsModifyingMenu: true } ? ModifyingGroup : ChoiceGroup;
        }
    }
}
