using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// The items of the menu chosen on the MenuPage (MenuViewModel.MenuSelected navigates here). A
/// tapped item runs MenuItemSelectedCmd, which opens its item page or a sub-menu in place.
/// </summary>
public partial class MenuItemPage : MyBasePage, IDisposable
{
    private MenuViewModel _vm;

    public MenuItemPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<MenuViewModel>();
        BindingContext = _vm;
    }

    /// <summary>
    /// The item buttons sit in a template built while MenuSelected is still busy, so
    /// MenuItemSelectedCmd is checked when tapped rather than bound.
    /// </summary>
    private async void MenuItem_OnClicked(object sender, EventArgs args)
    {
        try
        {
            var e = (sender as BindableObject)?.BindingContext as WebSalesMenuItem;
            var cmd = new ChangeMenuItemCommand { MenuItem = e, CommandType = MenuItemCommandType.Normal };
            if (_vm != null && e != null && _vm.MenuItemSelectedCmd.CanExecute(cmd))
            {
                await _vm.MenuItemSelectedCmd.ExecuteAsync(cmd);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// This page is made while MenuSelected is still busy, so ChangeToLinkMenuCmd is checked when
    /// tapped rather than bound.
    /// </summary>
    private async void BtnLinkMenu_OnClicked(object sender, EventArgs e)
    {
        try
        {
            if (_vm != null && _vm.ChangeToLinkMenuCmd.CanExecute(null))
            {
                await _vm.ChangeToLinkMenuCmd.ExecuteAsync(null);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Back first walks back through the sub-menus opened on this page (MenuHistory), then leaves
    /// the page.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (_vm != null && _vm.MenuHistory != null && _vm.MenuHistory.Any())
        {
            if (_vm.GoBackMenuCmd.CanExecute(null))
            {
                _vm.GoBackMenuCmd.Execute(null);
            }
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
}
