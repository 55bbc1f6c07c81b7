/*
 * Code-behind for a MAUI page that lists favorites for one store and lets the user switch stores,
 * page through items, reorder, delete and toggle edit mode. The constructor resolves the favorites
 * and menu view models, binds them, and subscribes to the result event of a single reusable list
 * pop-up. Tapping the store picker fills that pop-up with store addresses and shows it as a modal.
 * The chosen address comes back through _popup_OnDialogResult, which closes the modal and changes
 * the selected store. The _modelOpen flag, shared by both paths, stops a second pop-up from
 * opening while one is shown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using TalteNor.Controls;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;
using SolleVia.Mobile.Data.Model.Client;

namespace TalteNor.Views;

public partial class FavPage : MyBasePage, IDisposable
{
    #region Private member variables

    /// <summary>
    /// Resolved once in the constructor and used as the page's BindingContext; every handler still
    /// null-checks it before use.
    /// </summary>
    private readonly FavsViewModel _vm;
    private MenuViewModel _vmMenu;
    /// <summary>
    /// One instance is reused for every store pick; its result event is subscribed in the
    /// constructor and removed in Dispose.
    /// </summary>
    private readonly ListPage _popup = new();
    /// <summary>
    /// Makes SetupViewModel run only on the first successful appearance.
    /// </summary>
    private bool _firstTime;
    /// <summary>
    /// Guards against stacking a second store pop-up while one is already shown; cleared when
    /// a result comes back or when opening the pop-up fails.
    /// </summary>
    private bool _modelOpen;
    
    #endregion

    #region Ctor

    public FavPage()
    {
        try
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);
            On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);
            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = true;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = true;
            NowToolbar.ShowRewardOption = false;

            _vm = ServiceProvider.GetService<FavsViewModel>();
            _vmMenu = ServiceProvider.GetService<MenuViewModel>();
            BindingContext = _vm;
            // The busy indicator binds to the menu view model, while the rest of the page binds to
            // _vm.
            MenuViewIsBusy.BindingContext = _vmMenu;
            BindableLayout.SetItemTemplate(OrderList, LoadDataTemplate());

            _popup.OnDialogResult += _popup_OnDialogResult;

            _firstTime = true;
            _modelOpen = false;

            MainPageHolder.Focus();
        }
        catch
        {
            throw;
        }
    }
    
    #endregion

    #region Event handlers

    /// <summary>
    /// Closes the modal and clears _modelOpen before the selection is checked, so an empty or
    /// unmatched pick still re-enables the picker. The pick is matched back to a store by
    /// FullAddress; if two stores share an address, FirstOrDefault returns the first one.
    /// </summary>
    private async void _popup_OnDialogResult(object sender, ListSelectEventArgs e)
    {
        try
        {
            await ServiceProvider.GetService<IMobileNavigation>().GoBack();

            _modelOpen = false;

            if (_vm == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(e.SelectedItem))
            {
                return;
            }

            var store = _vm.FavoriteStores.FirstOrDefault(q => q.FullAddress == e.SelectedItem);
            if (store == null)
            {
                return;
            }

            // Runs the command only when its own guard allows it.
            if (_vm.ChangeSelectedStoreCmd.CanExecute(store))
            {
                _vm.ChangeSelectedStoreCmd.Execute(store);
            }
        }
        catch(Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Waits 500 ms, then sets up the view model. If SetupViewModel throws, _firstTime stays true,
    /// so setup is retried on the next appearance, and base.OnAppearing is skipped for that call.
    /// </summary>
    protected override async void OnAppearing()
    {
        try
        {
            await Task.Delay(500);

            if (_firstTime)
            {
                await _vm.SetupViewModel();
                _firstTime = false;
            }

            base.OnAppearing();
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }
    
    #endregion
    
    #region Public methods

    /// <summary>
    /// Cleans up the view model, unhooks and disposes the pop-up, then clears bindings, the toolbar
    /// and the content. Errors are swallowed, so a failure partway through leaves the later steps
    /// undone.
    /// </summary>
    public void Dispose()
    {
        try
        {
            _vm.Cleanup();
            _popup.OnDialogResult -= _popup_OnDialogResult;
            _popup.Dispose();

            BindingContext = null;
            _vmMenu = null;
            MenuViewIsBusy = null;

            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// The picker grid is disabled at the start and re-enabled in finally, which also runs on the
    /// early returns. In edit mode, or when _vm is null, the method returns before setting
    /// _modelOpen.
    /// </summary>
    private async void ShowStoreList()
    {
        try
        {
            if (_modelOpen)
            {
                return;
            }
            
            GridComboHolder.IsEnabled = false;
            
            if(_vm == null || _vm.IsEdit)
            {
                return;
            }
        
            _modelOpen = true;
            StoreLocation selectedStore = null;
            if (_vm.FavoriteStores != null && _vm.SelectedStore != null && _vm.FavoriteStores.Count > 0)
            {
                // Stays null when there are no favorite stores or no selection, and "" is then
                // passed as the preselection.
                selectedStore = _vm.FavoriteStores.FirstOrDefault(q => q == _vm.SelectedStore);
            }

            _popup.Header = "Select Store";
            _popup.Message = "Choose the store whose favorites you wish to view";
            // The pop-up shows FullAddress strings, and the result handler matches on the same
            // strings.
            _popup.ShowPopup(_vm.FavoriteStores.Select(q => q.FullAddress), selectedStore?.FullAddress ?? "");
            // If opening the modal fails, _modelOpen is cleared so later taps work.
            if (!await ServiceProvider.GetService<IMobileNavigation>().ShowModal(_popup)) _modelOpen = false;
        }
        catch (Exception ex)
        {
            _modelOpen = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
        finally
        {
            GridComboHolder.IsEnabled = true;
        }
    }
    
    #endregion

    #region Event handlers

    private void OutletPickerTapped(object sender, TappedEventArgs e)
    {
        ShowStoreList();
    }
    
    /// <summary>
    /// Ignored in edit mode. The sender must be a FavItemControl that has an Item, which is added
    /// to the order.
    /// </summary>
    private async void ReOrderFavTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if(_vm == null || _vm.IsEdit)
            {
                return;
            }
            
            FavItemControl ctl = sender as FavItemControl;
            if (ctl != null && ctl.Item != null)
            {
                await _vm.AddFavoriteToOrderCmd.ExecuteAsync(ctl.Item);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    private void EditFavesTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (_vm == null)
            {
                return;
            }

            // Toggling edit mode also blocks the store picker and reordering. The label reads DONE
            // while editing.
            _vm.IsEdit = !_vm.IsEdit;
            LblFavEdit.Text = !_vm.IsEdit ? "EDIT MY FAVES" : "DONE";
        }
        catch (Exception)
        {
        }
    }

    private async void PreviousTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (_vm == null)
            {
                return;
            }
            
            // The tap arguments are passed as the command parameter.
            if (_vm.PreviousCmd.CanExecute(e))
            {
                 await _vm.PreviousCmd.ExecuteAsync(e);
            }
        }
        catch (Exception)
        {
        }
    }

    private async void NextTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (_vm == null)
            {
                return;
            }
            
            if (_vm.NextCmd.CanExecute(e))
            {
                await _vm.NextCmd.ExecuteAsync(e);
            }
        }
        catch (Exception)
        {
        }
    }
    
    private async void FavItemControl_OnOnDeletePressed(object sender, OnlineFavorite e)
    {
        try
        {
            if (_vm == null)
            {
                return;
            }
            
            if (_vm.DeleteFavoriteCmd.CanExecute(e))
            {
                await _vm.DeleteFavoriteCmd.ExecuteAsync(e);
            }
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Always returns true, so the platform's default back handling is suppressed, even when GoBack
    /// throws. GoBack is not awaited here.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }
    
    /// <summary>
    /// A second tap entry point that opens the same store list as OutletPickerTapped.
    /// </summary>
    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            ShowStoreList();
        }
        catch (Exception)
        {
        }
    }
    
    #endregion
}
