using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// The menus of the current store. Choosing one runs MenuViewModel.MenuSelectedCmd, which shows its
/// items on the MenuItemPage.
/// </summary>
public partial class MenuPage : MyBasePage, IDisposable
{
    private MenuViewModel _vm;

    public MenuPage()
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
    /// The menu buttons sit in a template built while the menus load (the view model busy), so
    /// MenuSelectedCmd is checked when tapped rather than bound.
    /// </summary>
    private async void Menu_OnClicked(object sender, EventArgs args)
    {
        try
        {
            var e = (sender as BindableObject)?.BindingContext as WebSalesMenu;
            if (e != null && _vm != null && _vm.MenuSelectedCmd.CanExecute(e))
            {
                await _vm.MenuSelectedCmd.ExecuteAsync(e);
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
