/*
 * The page binds to the ProductViewModel that the service provider returns. It hands taps from the
 * modifier and combo buttons inside templates, and change events from the product control, to that
 * view model's commands, each only when CanExecute allows it. Exceptions from the asynchronous
 * commands are shown in an error dialog. Back goes through the navigation service. Dispose
 * detaches the view model, so events that arrive later find nothing to run.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// A product (menu item type 51) set up by ProductViewModel.SetupViewModel: its size, modifiers,
/// combo buttons, quantity and instructions; AddCmd puts it on the order and goes back.
/// </summary>
public partial class ProductPage : MyBasePage, IDisposable
{
    private ProductViewModel _vm;

    public ProductPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<ProductViewModel>();
        BindingContext = _vm;
    }

    /// <summary>
    /// An exception that escapes an async void handler is raised on the synchronization context
    /// rather than to a caller, so it is caught here and shown in a dialog.
    /// </summary>
    private async void ProductControl_OnProductChanged(object sender, OnlineProductModifier e)
    {
        try
        {
            if (_vm != null && _vm.SelectedProductModifierChangedCmd.CanExecute(e))
            {
                await _vm.SelectedProductModifierChangedCmd.ExecuteAsync(e);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    // The modifier and combo buttons sit in templates that may be built while the view model is
    // busy, so their commands are checked when tapped rather than bound.
    private void SubtractModifier_OnClicked(object sender, EventArgs e)
    {
        // The tapped button's BindingContext is the CustomizeItem of its template row. A null
        // sender or another kind of context gives null, which is still passed to CanExecute.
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

    private async void ComboButton_OnClicked(object sender, EventArgs e)
    {
        try
        {
            // Unlike the modifier handlers, this one rejects a null button before it asks
            // CanExecute.
            var button = (sender as BindableObject)?.BindingContext as OnlineWebSalesMenuItemButton;
            if (_vm != null && button != null && _vm.ComboButtonSelectedCmd.CanExecute(button))
            {
                await _vm.ComboButtonSelectedCmd.ExecuteAsync(button);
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
            // Once _vm is null, the guard in each handler fails, so a tap or change event that
            // arrives after disposal does nothing.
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
