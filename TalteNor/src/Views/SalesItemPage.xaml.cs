using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// A sales item (menu item type 50, not a package) set up by SalesItemViewModel.SetupViewModel: its
/// modifiers, combo buttons, quantity and instructions; AddCmd puts it on the order and goes back.
/// </summary>
public partial class SalesItemPage : MyBasePage, IDisposable
{
    private SalesItemViewModel _vm;

    public SalesItemPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<SalesItemViewModel>();
        BindingContext = _vm;
    }

    // The modifier and combo buttons sit in templates that may be built while the view model is
    // busy, so their commands are checked when tapped rather than bound.
    private void SubtractModifier_OnClicked(object sender, EventArgs e)
    {
        var item = (sender as BindableObject)?.BindingContext as CustomizeItem;
        if (_vm?.SubtractModifierCmd != null && _vm.SubtractModifierCmd.CanExecute(item))
        {
            _vm.SubtractModifierCmd.Execute(item);
        }
    }

    private void AddModifier_OnClicked(object sender, EventArgs e)
    {
        var item = (sender as BindableObject)?.BindingContext as CustomizeItem;
        if (_vm?.AddModifierCmd != null && _vm.AddModifierCmd.CanExecute(item))
        {
            _vm.AddModifierCmd.Execute(item);
        }
    }

    /// <summary>
    /// SalesItemViewModel lists the combo buttons but has no command for them; the menu's
    /// ComboButtonSelectedCmd adds the button's item to the order and goes back.
    /// </summary>
    private async void ComboButton_OnClicked(object sender, EventArgs e)
    {
        try
        {
            var button = (sender as BindableObject)?.BindingContext as OnlineWebSalesMenuItemButton;
            var menuVm = ServiceProvider.GetService<MenuViewModel>();
            if (menuVm != null && button != null && menuVm.ComboButtonSelectedCmd.CanExecute(button))
            {
                await menuVm.ComboButtonSelectedCmd.ExecuteAsync(button);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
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
}
