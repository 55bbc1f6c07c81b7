using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// The user's past orders by store (HistoryViewModel): choose a store, repeat one of its orders, or
/// open its menu.
/// </summary>
public partial class HistoryPage : MyBasePage, IDisposable
{
    private HistoryViewModel _vm;
    private bool _firstTime = true;

    public HistoryPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<HistoryViewModel>();
        BindingContext = _vm;
    }

    protected override async void OnAppearing()
    {
        try
        {
            base.OnAppearing();

            // The stores and orders are loaded on the first appearance only; if that throws, the
            // next appearance tries again.
            if (_firstTime && _vm != null)
            {
                await _vm.SetupViewModel();
                _firstTime = false;
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    // The store and order buttons sit in templates built while the view model is busy loading, so
    // their commands are checked when tapped rather than bound.
    private async void Store_OnClicked(object sender, EventArgs e)
    {
        try
        {
            var store = (sender as BindableObject)?.BindingContext as StoreLocation;
            if (_vm != null && store != null && _vm.ChangeSelectedStoreCmd.CanExecute(store))
            {
                await _vm.ChangeSelectedStoreCmd.ExecuteAsync(store);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    private async void ReOrder_OnClicked(object sender, EventArgs e)
    {
        try
        {
            var order = (sender as BindableObject)?.BindingContext as ClosedOrder;
            if (_vm != null && order != null && _vm.ReOrderCmd.CanExecute(order))
            {
                await _vm.ReOrderCmd.ExecuteAsync(order);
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

    /// <summary>
    /// HistoryViewModel is a singleton, so its Cleanup (which drops its dialog service) is not
    /// called here: the next HistoryPage uses the same view model.
    /// </summary>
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
