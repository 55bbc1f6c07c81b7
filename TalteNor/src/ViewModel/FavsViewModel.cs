/*
 * Backs a favorites screen that lists the signed-in user's saved favorite orders for one chosen
 * store, twenty at a time, and lets the user switch store, page through the list, delete a
 * favorite or add one back to the current order. SetupViewModel has to run first. It registers for
 * FavAddedMessage, loads the screen config and the user's favorite stores, then picks a store and
 * loads its first page through ChangeSelectedStore; Cleanup removes the registration.
 * ChangeSelectedStore and LoadPage change the shared PagingInfo in place, so each of them raises
 * the derived button and empty flags itself afterwards. Switching stores and adding to the order
 * are handed to LocationViewModel, OrderViewModel and MenuViewModel, which are taken from the
 * service provider.
 */
using Microsoft.Extensions.DependencyInjection;

namespace TalteNor.ViewModel
{



/// <summary>
/// Once SetupViewModel has registered it, each FavAddedMessage sent through
/// WeakReferenceMessenger.Default reloads the page being shown.
/// </summary>
public class FavsViewModel : MobileViewModelBase , CommunityToolkit.Mvvm.Messaging.IRecipient<FavAddedMessage> {
    
    TalteNor.ViewModel.Interfaces.IDialog _dialog;
    readonly global::SolleVia.Mobile.Data.IDataSource _data;
    readonly TalteNor.ViewModel.OrderViewModel _orderVm;
    
    /// <summary>
    /// All dependencies are resolved from ServiceProvider when the object is built, and the
    /// commands are wired to the private handlers below.
    /// </summary>
    public FavsViewModel ()
    {
        _data = ServiceProvider.GetService<global::SolleVia.Mobile.Data.IDataSource>();
        _dialog = ServiceProvider.GetService<TalteNor.ViewModel.Interfaces.IDialog>();
        _orderVm = ServiceProvider.GetService<TalteNor.ViewModel.OrderViewModel>();
        // The user is read again by SetupViewModel, so a later sign-in change is picked up.
        User = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;

        // Every command except ViewFullMenuCmd is disabled while IsBusy is set. ViewFullMenuCmd is
        // instead blocked while the -1 placeholder store that SetupViewModel creates is selected,
        // and it is re-checked each time SelectedStore is set.
        ChangeSelectedStoreCmd = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand<global::SolleVia.Mobile.Data.Model.StoreLocation>(ChangeSelectedStore, store => !IsBusy);
        AddFavoriteToOrderCmd = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand<global::SolleVia.Mobile.Data.Model.OnlineFavorite>(AddFavoriteItem, fav => !IsBusy);
        // The bool argument becomes the new IsEdit value directly, with no other effect.
        ChangeEditModeCmd = new global::CommunityToolkit.Mvvm.Input.RelayCommand<bool>(edit => IsEdit = edit, edit => !IsBusy);
        DeleteFavoriteCmd = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand<global::SolleVia.Mobile.Data.Model.OnlineFavorite>(DeleteFavorite, fav => !IsBusy);
        ViewFullMenuCmd = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand(ViewFullMenu, () => SelectedStore?.OutletCode != -1);
        // Both paging commands go through LoadPage: false steps back one page and true steps
        // forward one page.
        PreviousCmd = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand(() => LoadPage(false), () => !IsBusy);
        NextCmd = new global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand(() => LoadPage(true), () => !IsBusy);
    }
    
    public global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand<global::SolleVia.Mobile.Data.Model.StoreLocation> ChangeSelectedStoreCmd {
        get;
        set;
    }
    
    public global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand<global::SolleVia.Mobile.Data.Model.OnlineFavorite> AddFavoriteToOrderCmd {
        get;
        set;
    }
    
    public global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand<global::SolleVia.Mobile.Data.Model.OnlineFavorite> DeleteFavoriteCmd {
        get;
        set;
    }
    
    public global::CommunityToolkit.Mvvm.Input.RelayCommand<bool> ChangeEditModeCmd {
        get;
        set;
    }
    
    public global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand ViewFullMenuCmd {
        get;
        set;
    }
    
    public global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand NextCmd {
        get;
        set;
    }
    
    public global::CommunityToolkit.Mvvm.Input.AsyncRelayCommand PreviousCmd {
        get;
        set;
    }
    
    public bool IsShowPreviousButton {
        // True as soon as the window has moved past the first page, for example StartIndex 20.
        get { return PagingInfo.StartIndex != 0; }
    }
    
    public bool IsShowNextButton {
        // Next is offered only when the last load returned a full page of 20, the PageSize that
        // ChangeSelectedStore sets. A page of 13 hides it, and so does a null Items.
        get { return Items?.Count == 20; }
    }
    
    public bool IsEmpty {
        get
        {
            // A null Items, as set for the placeholder store, counts as empty.
            if (Items == null)
                return true;
            // An empty page beyond the first (StartIndex 20 or more) is not reported as empty, and
            // the Previous button stays visible on it.
            return !global::System.Linq.Enumerable.Any(Items) && PagingInfo.StartIndex == 0;
        }
    }
    
    public bool IsEdit {
        get { return _isEdit; }
        set { SetProperty(ref _isEdit, value); }
    }
    
    bool _isEdit;
    
    public global::SolleVia.Mobile.Data.Model.WebFavoriteScreen ScreenConfig {
        get { return _screenConfig; }
        set { SetProperty(ref _screenConfig, value); }
    }
    
    global::SolleVia.Mobile.Data.Model.WebFavoriteScreen _screenConfig;
    
    public global::SolleVia.Mobile.Data.Model.StoreLocation SelectedStore {
        get { return _selectedStore; }
        set
        {
            SetProperty(ref _selectedStore, value);
            // ViewFullMenuCmd's enabled state depends on the selected store's OutletCode, so it is
            // re-evaluated on every assignment.
            ViewFullMenuCmd.NotifyCanExecuteChanged();
        }
    }
    
    global::SolleVia.Mobile.Data.Model.StoreLocation _selectedStore;
    
    public global::SolleVia.Mobile.Data.Model.TalteNorUser User {
        get { return _user; }
        set { SetProperty(ref _user, value); }
    }
    
    global::SolleVia.Mobile.Data.Model.TalteNorUser _user;
    
    public global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.StoreLocation> FavoriteStores {
        get { return _favoriteStores; }
        set { SetProperty(ref _favoriteStores, value); }
    }
    
    global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.StoreLocation> _favoriteStores;
    
    public global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.OnlineFavorite> Items {
        get { return _items; }
        set { SetProperty(ref _items, value); }
    }
    
    global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.OnlineFavorite> _items;
    
    public global::SolleVia.Mobile.Data.PagingInformation PagingInfo {
        get { return _pagingInfo; }
        set { SetProperty(ref _pagingInfo, value); }
    }
    
    /// <summary>
    /// Starts at the first page of 20 items.
    /// </summary>
    global::SolleVia.Mobile.Data.PagingInformation _pagingInfo = new global::SolleVia.Mobile.Data.PagingInformation(){PageSize = 20, StartIndex = 0};
    
    /// <summary>
    /// Opens the full menu of SelectedStore through LocationViewModel, which moves to a new
    /// MenuPage and removes this page.
    /// </summary>
    async global::System.Threading.Tasks.Task ViewFullMenu ()
    {
        try
        {
            IsBusy = true;
            // The user is asked to confirm only when an order already exists for a different
            // outlet. If they decline, the method returns and finally clears IsBusy.
            if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.nlOutletCode != SelectedStore.OutletCode)
            {
                if (!await _dialog.ShowDialog("Change Store", "Changing stores will lose your current items in your sack. Continue ?", true))
                    return;
            }
            // PromptToClearCurrentOrder is false because the confirmation, when one is needed, has
            // already been shown just above.
            var changeStore = new TalteNor.Model.ChangeStoreCmd()
            {
                Store = SelectedStore,
                ChangeToPage = new TalteNor.Views.MenuPage(),
                PromptToClearCurrentOrder = false,
                RemoveCurrentPage = true
            };
            await ServiceProvider.GetService<LocationViewModel>().StoreSelected(changeStore);
        }
        catch (global::System.Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    /// <summary>
    /// Deletes the favorite on the data source first and removes it from Items only if that
    /// succeeds. On an error the item stays in the list and the error is shown in a dialog.
    /// </summary>
    async global::System.Threading.Tasks.Task DeleteFavorite (global::SolleVia.Mobile.Data.Model.OnlineFavorite fav)
    {
        try
        {
            IsBusy = true;
            var result = await _data.DeleteFavorite(fav.nlFavoriteCode, fav.UserID);
            if (result.HasError)
                throw result.Error;
            Items.Remove(fav);
            IsBusy = false;
        }
        catch (global::System.Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    /// <summary>
    /// Rebuilds the menu item that a favorite was created from and passes it to MenuViewModel,
    /// which adds it to the order in favorite mode.
    /// </summary>
    public async global::System.Threading.Tasks.Task AddFavoriteItem (global::SolleVia.Mobile.Data.Model.OnlineFavorite fav)
    {
        try
        {
            IsBusy = true;
            // The check uses the favorite's own outlet, while the store switch below uses
            // SelectedStore.
            if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.nlOutletCode != fav.nlOutletCode)
            {
                if (!await _dialog.ShowDialog("Change Store", "Changing stores will lose your current items in your sack. Continue ?", true))
                    return;
            }
            // The order's store is switched without navigation or page removal when it has no
            // store yet or a different one, so the favorite is added at SelectedStore.
            if (_orderVm.CurrentStore == null || _orderVm.CurrentStore.OutletCode != SelectedStore.OutletCode)
            {
                var changeStore = new TalteNor.Model.ChangeStoreCmd()
                {
                    Store = SelectedStore,
                    ChangeToPage = null,
                    PromptToClearCurrentOrder = false,
                    RemoveCurrentPage = false
                };
                await ServiceProvider.GetService<LocationViewModel>().StoreSelected(changeStore);
            }

            // The top-level line of the favorite is the item whose nlParentOrderItemNumber is 0. A
            // favorite with no such line is dropped without any message.
            var parentItem = global::System.Linq.Enumerable.FirstOrDefault(fav.OnlineFavoriteItems, q => q.nlParentOrderItemNumber == 0);
            if (parentItem == null)
                return;

            global::SolleVia.Mobile.Data.Model.WebSalesMenuItem menuItem = null;
            // There are two lookup routes. A non-zero nlWebMenuCode is matched against the items
            // of every loaded menu. Otherwise both nlWebMenuCode2 and nlWebProductCode must be
            // non-zero and the product-group route below is used.
            if (parentItem.nlWebMenuCode != 0)
            {
                menuItem = global::System.Linq.Enumerable.FirstOrDefault(
                    global::System.Linq.Enumerable.SelectMany(ServiceProvider.GetService<MenuViewModel>().Menus, q => q.WebSalesMenuItems),
                    q => q.nlRecordCode == parentItem.nlWebMenuCode);
            }
            else if (parentItem.nlWebMenuCode2 != 0 && parentItem.nlWebProductCode != 0)
            {
                // If no menu item matches nlWebMenuCode2, the method returns silently rather than
                // showing the unavailable dialog.
                menuItem = global::System.Linq.Enumerable.FirstOrDefault(
                    global::System.Linq.Enumerable.SelectMany(ServiceProvider.GetService<MenuViewModel>().Menus, q => q.WebSalesMenuItems),
                    q => q.nlRecordCode == parentItem.nlWebMenuCode2);
                if (menuItem == null)
                    return;

                var menu = global::System.Linq.Enumerable.FirstOrDefault(ServiceProvider.GetService<MenuViewModel>().Menus, q => q.nlMenuCode == menuItem.nlMenuCode);
                // Builds a menu that takes its outlet from the found item and its header image
                // from the menu that owns that item.
                var newMenu = new global::SolleVia.Mobile.Data.Model.WebSalesMenu()
                {
                    nlMenuTypeCode = 2,
                    nlOutletCode = menuItem.nlOutletCode,
                    tHeaderImage = menu.tHeaderImage
                };

                // Loads the product group behind the found item at the favorite's outlet. A load
                // error is thrown so that the catch shows it.
                var groupResult = await ServiceProvider.GetService<global::SolleVia.Mobile.Data.IDataSource>().LoadProductGroup(menuItem.nlItemCode, fav.nlOutletCode);
                if (groupResult.HasError)
                    throw groupResult.Error;

                // The group entry whose product code matches the favorite becomes a new menu item
                // carrying that product's code, image and description. If no entry matches,
                // menuItem is null and the unavailable dialog is shown.
                var group = global::System.Linq.Enumerable.FirstOrDefault(groupResult.Results, q => q.nlWebProductCode == parentItem.nlWebProductCode);
                if (group != null)
                {
                    menuItem = new global::SolleVia.Mobile.Data.Model.WebSalesMenuItem()
                    {
                        nlItemCode = group.nlWebProductCode,
                        nlItemType = 51,
                        nlMenuCode = newMenu.nlMenuCode,
                        nlOutletCode = newMenu.nlOutletCode,
                        nlPosition = 0,
                        tImageName = group.tImageName,
                        tSalesDescription = group.tDescription,
                        WebMenuCode2 = parentItem.nlWebMenuCode2
                    };
                }
                else
                {
                    menuItem = null;
                }
            }

            // This covers a miss on the direct nlWebMenuCode lookup as well as a missing
            // product-group entry.
            if (menuItem == null)
            {
                await _dialog.ShowDialog("Error", "The original menu item is no longer available", false);
                return;
            }

            var command = new TalteNor.Model.ChangeMenuItemCommand()
            {
                MenuItem = menuItem,
                CommandType = TalteNor.Model.MenuItemCommandType.Favorite,
                Data = fav
            };
            // The command is awaited, so IsBusy stays set until MenuViewModel has finished with
            // it.
            await ServiceProvider.GetService<MenuViewModel>().MenuItemSelectedCmd.ExecuteAsync(command);
        }
        catch (global::System.Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    /// <summary>
    /// Moves the paging window and reloads it. A null forward reloads the current window. True adds
    /// PageSize, and false subtracts it unless already at 0; with PageSize 20, StartIndex 40 goes
    /// back to 20.
    /// </summary>
    public async global::System.Threading.Tasks.Task LoadPage (bool? forward)
    {
        try
        {
            IsBusy = true;
            if (forward.HasValue)
            {
                if (forward.Value)
                    PagingInfo.StartIndex = PagingInfo.StartIndex + PagingInfo.PageSize;
                else if (PagingInfo.StartIndex != 0)
                    PagingInfo.StartIndex = PagingInfo.StartIndex - PagingInfo.PageSize;
            }
            // Loads using the current User and SelectedStore. The StartIndex shift above has
            // already been applied, so after a failed load the index still holds the new value.
            var result = await _data.LoadHistoryFavorites(User.OnlineID, SelectedStore.OutletCode, PagingInfo);
            if (result.HasError)
                throw result.Error;
            // Items is replaced rather than updated in place and is sorted by nlFavoriteCode,
            // highest first.
            Items = new global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.OnlineFavorite>(
                global::System.Linq.Enumerable.OrderByDescending(result.Results, q => q.nlFavoriteCode));
            IsBusy = false;
        }
        catch (global::System.Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            // These flags are computed from PagingInfo and Items and are raised even after a
            // failure. PagingInfo is mutated in place, so no change notification comes from its
            // own setter.
            OnPropertyChanged(nameof(IsShowNextButton));
            OnPropertyChanged(nameof(IsShowPreviousButton));
            OnPropertyChanged(nameof(IsEmpty));
        }
    }
    
    /// <summary>
    /// Selects a store and loads its first page. Paging is reset to index 0 with size 20 before the
    /// null and same-store checks, so an early return rewinds the index without reloading.
    /// </summary>
    public async global::System.Threading.Tasks.Task ChangeSelectedStore (global::SolleVia.Mobile.Data.Model.StoreLocation store)
    {
        try
        {
            PagingInfo.StartIndex = 0;
            PagingInfo.PageSize = 20;
            if (store == null)
                return;
            // The comparison is by reference: the very same instance is skipped, while an equal
            // but separate instance is loaded again.
            if (ReferenceEquals(SelectedStore, store))
                return;
            IsBusy = true;
            SelectedStore = store;
            var result = await _data.LoadHistoryFavorites(User.OnlineID, SelectedStore.OutletCode, PagingInfo);
            if (result.HasError)
                throw result.Error;
            Items = new global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.OnlineFavorite>(
                global::System.Linq.Enumerable.OrderByDescending(result.Results, q => q.nlFavoriteCode));
            IsBusy = false;
        }
        catch (global::System.Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            OnPropertyChanged(nameof(IsShowNextButton));
            OnPropertyChanged(nameof(IsShowPreviousButton));
            OnPropertyChanged(nameof(IsEmpty));
        }
    }
    
    public async global::System.Threading.Tasks.Task SetupViewModel ()
    {
        try
        {
            // Each call registers this instance again, and Cleanup removes the registration.
            global::CommunityToolkit.Mvvm.Messaging.IMessengerExtensions.Register<FavAddedMessage>(global::CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default, this);
            IsBusy = true;
            // The user signed in now: this one instance serves every page, whoever signed in since.
            User = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;
            var screenResult = await _data.LoadFavoriteSceenConfig();
            if (screenResult.HasError)
                throw screenResult.Error;
            // The first config entry is used, or null if none was returned.
            ScreenConfig = global::System.Linq.Enumerable.FirstOrDefault(screenResult.Results);

            var storesResult = await _data.LoadFavoriteHeader(User.OnlineID);
            if (storesResult.HasError)
                throw storesResult.Error;
            // Favorite stores are shown sorted by FullAddress.
            FavoriteStores = new global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.StoreLocation>(
                global::System.Linq.Enumerable.OrderBy(storesResult.Results, q => q.FullAddress));

            // With no favorite stores, a single placeholder with OutletCode -1 is shown and
            // selected. This keeps ViewFullMenuCmd disabled and leaves Items null, which IsEmpty
            // treats as empty.
            if (FavoriteStores == null || !global::System.Linq.Enumerable.Any(FavoriteStores))
            {
                var placeholder = new global::SolleVia.Mobile.Data.Model.StoreLocation()
                {
                    OutletCode = -1,
                    OutletName = "Choose Location",
                    Address1 = "Choose Location"
                };
                FavoriteStores = new global::System.Collections.ObjectModel.ObservableCollection<global::SolleVia.Mobile.Data.Model.StoreLocation>() { placeholder };
                SelectedStore = placeholder;
                Items = null;
            }
            else if (_orderVm.CurrentStore != null)
            {
                // The store of the current order is preferred when it is among the favorites.
                var currentStore = global::System.Linq.Enumerable.FirstOrDefault(FavoriteStores, q => q.OutletCode == _orderVm.CurrentStore.OutletCode);
                if (currentStore != null)
                {
                    await ChangeSelectedStore(currentStore);
                }
                else
                {
                    // Otherwise the order's store is added to the top of the list and selected, so
                    // it is the first entry that FirstOrDefault picks.
                    FavoriteStores.Insert(0, _orderVm.CurrentStore);
                    await ChangeSelectedStore(global::System.Linq.Enumerable.FirstOrDefault(FavoriteStores));
                }
            }
            else
            {
                // With no current order store, the first store by address is selected.
                await ChangeSelectedStore(global::System.Linq.Enumerable.FirstOrDefault(FavoriteStores));
            }
            IsBusy = false;
        }
        catch (global::System.Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }
    
    public override void Cleanup ()
    {
        // Removes every message registration that SetupViewModel made for this instance.
        global::CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.UnregisterAll(this);
    }
    
    public async void Receive (FavAddedMessage message)
    {
        // LoadPage catches and shows its own errors, and a null forward keeps the current window,
        // so a newly added favorite appears on the page already being shown.
        await LoadPage(null);
    }
}

}
