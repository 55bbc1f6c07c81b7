using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// The choices of one package group (ComboViewModel.SelectedGroup, opened by EditCmd): the amount of
/// each item, product groups to open (ChangeGroupCmd), and ContinueCmd on to customising.
/// </summary>
public partial class ComboSelectionPage : MyBasePage, IDisposable
{
    private ComboViewModel _vm;

    public ComboSelectionPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        BindableLayout.SetItemTemplateSelector(CurrentItemHolder, new PackageObjectTemplateSelector
        {
            PackageItem = (DataTemplate)Resources["PackageItemTemplate"],
            ProductGroup = (DataTemplate)Resources["ProductGroupTemplate"]
        });

        _vm = ServiceProvider.GetService<ComboViewModel>();
        BindingContext = _vm;
    }

    /// <summary>
    /// The items of the group, both those directly in it and those in its product groups.
    /// </summary>
    private IEnumerable<OnlinePackageItem> GroupItems()
    {
        var objects = _vm?.SelectedGroup?.PackageObjects;
        if (objects == null)
            return Enumerable.Empty<OnlinePackageItem>();

        return objects.OfType<OnlinePackageItem>().Concat(objects.OfType<PackageProductGroup>().SelectMany(q => q.Items));
    }

    /// <summary>
    /// A group that allows one choice swaps the choice; otherwise an item goes up while the group is
    /// below its maximum.
    /// </summary>
    private void AddItem_OnClicked(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not OnlinePackageItem item || _vm == null || _vm.IsBusy)
            return;

        var items = GroupItems().ToList();
        if (_vm.MaxQuantity <= 1)
        {
            foreach (var other in items.Where(q => q != item))
                other.Quantity = 0;
            item.Quantity = 1;
        }
        else if (items.Sum(q => q.Quantity) < _vm.MaxQuantity)
        {
            item.Quantity++;
        }

        _vm.GroupSelectedQuantity = items.Sum(q => q.Quantity);
    }

    private void SubtractItem_OnClicked(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not OnlinePackageItem item || _vm == null || _vm.IsBusy)
            return;

        if (item.Quantity > 0)
            item.Quantity--;

        _vm.GroupSelectedQuantity = GroupItems().Sum(q => q.Quantity);
    }

    private void ProductGroup_OnClicked(object sender, EventArgs e)
    {
        var group = (sender as BindableObject)?.BindingContext as PackageProductGroup;
        if (_vm != null && group != null && _vm.ChangeGroupCmd.CanExecute(group.Items))
        {
            _vm.ChangeGroupCmd.Execute(group.Items);
        }
    }

    /// <summary>
    /// Back first leaves an opened product group, then the page.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (_vm != null && _vm.IsDrillDown)
        {
            if (_vm.GoBackCmd.CanExecute(null))
                _vm.GoBackCmd.Execute(null);
        }
        else
        {
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
        }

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
    /// Picks the template of an entry of CurrentItems by its type.
    /// </summary>
    private class PackageObjectTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PackageItem { get; set; }
        public DataTemplate ProductGroup { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is PackageProductGroup ? ProductGroup : PackageItem;
        }
    }
}
