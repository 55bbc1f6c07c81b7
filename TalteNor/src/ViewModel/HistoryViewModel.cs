/*
 * Drives the order-history screen. SetupViewModel loads the screen config and the user's past
 * stores, then picks a store, and ChangeSelectedStore loads that store's recent closed orders into
 * Items. ReOrder checks a past order, asks before the current sack is lost, switches store through
 * LocationViewModel if needed, adds a capacity pickup slot, posts the reorder and opens the order
 * page. ViewFullMenu switches to the selected store and goes to the menu. The shared
 * OrderViewModel's CurrentOrder and CurrentStore decide the prompts and store switches, and IsBusy
 * is set while each operation runs.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.ViewModel;

public class HistoryViewModel : MobileViewModelBase
{
    /// <summary>
    /// Not readonly because Cleanup sets it to null.
    /// </summary>
    private IDialog _dialog;
    private readonly IDataSource _data;
    private readonly OrderViewModel _orderVm;

    public HistoryViewModel()
    {
        _data = ServiceProvider.GetService<IDataSource>();
        _dialog = ServiceProvider.GetService<IDialog>();
        _orderVm = ServiceProvider.GetService<OrderViewModel>();

        // The user is read once here, and its OnlineID keys every history load below.
        User = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;

        // The store and reorder commands check IsBusy. The menu command stays disabled while the
        // placeholder store with OutletCode -1 is selected, and the SelectedStore setter re-checks
        // it.
        ChangeSelectedStoreCmd = new AsyncRelayCommand<StoreLocation>(ChangeSelectedStore, r => !IsBusy);
        ReOrderCmd = new AsyncRelayCommand<ClosedOrder>(ReOrder, r => !IsBusy);
        ViewFullMenuCmd = new AsyncRelayCommand(ViewFullMenu, () => SelectedStore?.OutletCode != -1);
    }

    public AsyncRelayCommand<StoreLocation> ChangeSelectedStoreCmd { get; set; }
    public AsyncRelayCommand<ClosedOrder> ReOrderCmd { get; set; }
    public RelayCommand<bool> ChangeEditModeCmd { get; set; }
    public AsyncRelayCommand ViewFullMenuCmd { get; set; }

    private bool _isEdit;

    public bool IsEdit
    {
        get => _isEdit;
        set => SetProperty(ref _isEdit, value);
    }


    /// <summary>
    /// Shows fallback text until a config loads. After that, it uses tDescription when history was
    /// opened from the home tile and tDescription2 otherwise.
    /// </summary>
    public string Title =>
        ScreenConfig == null ? "REPEAT AN\nORDER" : App.IsHistoryLoadedFromHomeTile ? ScreenConfig.tDescription : ScreenConfig.tDescription2;

    private WebHistoryScreen _screenConfig;

    public WebHistoryScreen ScreenConfig
    {
        get => _screenConfig;
        set
        {
            SetProperty(ref _screenConfig, value);
            // Title is derived from ScreenConfig, so bindings must be told it changed too.
            OnPropertyChanged(nameof(Title));
        }
    }

    private StoreLocation _selectedStore;

    public StoreLocation SelectedStore
    {
        get => _selectedStore;
        set
        {
            SetProperty(ref _selectedStore, value);
            // Re-checks the menu command, since its CanExecute depends on the OutletCode of this
            // value.
            ViewFullMenuCmd.NotifyCanExecuteChanged();
        }
    }

    private TalteNorUser _user;

    public TalteNorUser User
    {
        get => _user;
        set => SetProperty(ref _user, value);
    }

    private ObservableCollection<StoreLocation> _favoriteStores;

    public ObservableCollection<StoreLocation> FavoriteStores
    {
        get => _favoriteStores;
        set => SetProperty(ref _favoriteStores, value);
    }

    private ObservableCollection<ClosedOrder> _items;

    public ObservableCollection<ClosedOrder> Items
    {
        get => _items;
        set => SetProperty(ref _items, value);
    }

    private async Task ViewFullMenu()
    {
        try
        {
            IsBusy = true;

            // Asks only when an order exists for a different outlet. If the user declines, the
            // method returns and finally clears IsBusy.
            if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.nlOutletCode != SelectedStore.OutletCode)
            {
                if (!await _dialog.ShowDialog("Change Store",
                        "Changing stores will lose your current items in your sack. Continue ?", true)) return;
            }


            // Opens a new MenuPage and removes this page. It does not prompt again because the
            // user was already asked above.
            var msg = new ChangeStoreCmd
            {
                Store = SelectedStore,
                ChangeToPage = new Views.MenuPage(),
                PromptToClearCurrentOrder = false,
                RemoveCurrentPage = true
            };
            var loc = ServiceProvider.GetService<LocationViewModel>();
            await loc.StoreSelected(msg);
        }
        catch (Exception ex)
        {
            // Cleared before the error dialog so the screen is not left busy while the dialog is
            // shown.
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public async Task ReOrder(ClosedOrder order)
    {
        try
        {
            IsBusy = true;

            //do checks
            if (order.ClosedOrderItems.Where(q => !string.IsNullOrEmpty(q.tExtraData)).Any())
            {
                await _dialog.ShowDialog("Repeat Order", "Orders containing loyalty offers may not be reordered..");
                return;
            }

            // Any reward id makes the sum positive and blocks the reorder; for example, ids 0, 0
            // and 7 sum to 7.
            if (order.ClosedOrderItems.Sum(q => q.nlRewardId) > 0)
            {
                await _dialog.ShowDialog("Repeat Order", "You can not repeat an order that contains a reward item.");
                return;
            }

            // An order at a different outlet gets the store-change prompt. An order at the same
            // outlet that has items gets the clearing prompt. No order, or an empty order at the
            // same outlet, gets no prompt.
            if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.nlOutletCode != order.nlOutletCode)
            {
                if (!await _dialog.ShowDialog("Change Store",
                        "Changing stores will lose your current items in your sack. Continue ?", true)) return;
            }
            else if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.OpenOrderItems.Any())
            {
                if (!await _dialog.ShowDialog("Reordering",
                        "Reordering will lose your current items in your sack. Continue ?", true)) return;
            }

            // The store switch is skipped when the current order or current store already uses the
            // order's outlet. For example, with no current order, a current store of 12 and an
            // order outlet of 12, the value is false.
            var changeStoreFirst = true;

            //change store
            if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.nlOutletCode == order.nlOutletCode)
            {
                changeStoreFirst = false;
            }
            else if (_orderVm.CurrentStore != null && _orderVm.CurrentStore.OutletCode == order.nlOutletCode)
            {
                changeStoreFirst = false;
            }

            if (changeStoreFirst)
            {
                // Switches to SelectedStore without prompting again, keeps this page and does not
                // navigate.
                var msg = new ChangeStoreCmd
                {
                    Store = SelectedStore,
                    ChangeToPage = null,
                    PromptToClearCurrentOrder = false,
                    RemoveCurrentPage = false
                };
                var loc = ServiceProvider.GetService<LocationViewModel>();
                await loc.StoreSelected(msg);
            }

            // Identifies the closed order by its number, outlet and trading date, and passes the
            // outlet in use and the local UTC offset. CapacityOrder stays null unless capacity
            // management applies.
            var rh = new ReOrderHelper
            {
                orderNumber = order.nlOrderNumber,
                outletCode = order.nlOutletCode,
                tradingDate = order.dTradingDate,
                currentOutlet = SelectedStore.OutletCode,
                utcOffSet = Common.GetUtcOffSet(DateTime.Now),
                CapacityOrder = null
            };

            //capacity
            if (_orderVm.CurrentStore != null && _orderVm.CurrentStore.lCapacityManagement &&
                _orderVm.CurrentStore.nlCapacityManagementOrdersQty > 0)
            {
                var cm = new CapacityManagement();
                var res = await cm.ProcessCapcityManagment(false, _orderVm.CurrentStore, _orderVm.CurrentOrder);
                if (!res.Result)
                {
                    return;
                }

                // The chosen pickup time is sent as UTC.
                rh.CapacityOrder = new CapacityOrderHelper
                {
                    PickupDateTime = res.PickupDateTime.Value.ToUniversalTime(), OutletCode = _orderVm.CurrentStore.OutletCode
                };
            }

            var result = await _data.ReOrderClosedOrderPost(rh);
            if (result.HasError)
            {
                // Rethrown so the catch shows it in the error dialog.
                throw result.Error;
            }

            // The first order returned replaces the current order, or null if none came back. The
            // message then asks the popout menu to show the order page.
            _orderVm.CurrentOrder = result.Results.FirstOrDefault();
            var om = new PopoutMenuOption(PopoutPages.OrderPage, true, true);
            WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(om));
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public async Task ChangeSelectedStore(StoreLocation store)
    {
        try
        {
            // A null store or the already-selected store returns at once, with no reload and no
            // change to IsBusy.
            if (store == null) return;

            if (SelectedStore == store) return;

            IsBusy = true;

            SelectedStore = store;

            // Loads only the first page, 20 orders from index 0, which are then sorted newest
            // pickup first.
            var test = await _data.LoadHistory(User.OnlineID, SelectedStore.OutletCode,
                new PagingInformation
                {
                    PageSize = 20, StartIndex = 0
                });
            if (test.HasError)
            {
                throw test.Error;
            }

            Items = new ObservableCollection<ClosedOrder>(test.Results.OrderByDescending(q => q.dPickupDateTime));

            // Cleared here because this method has no finally block.
            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    public async Task SetupViewModel()
    {
        try
        {
            IsBusy = true;

            // A config error stops the whole setup before any stores load.
            var sc = await _data.LoadHistorySceenConfig();
            if (sc.HasError)
            {
                throw sc.Error;
            }

            ScreenConfig = sc.Results.FirstOrDefault();

            var test = await _data.LoadHistoryHeader(User.OnlineID);
            if (test.HasError)
            {
                throw test.Error;
            }

            // Stores are sorted most recent order first, so the first one is the latest used.
            FavoriteStores = new ObservableCollection<StoreLocation>(test.Results.OrderByDescending(q => q.LastOrderDateTime));

            if (FavoriteStores == null || !FavoriteStores.Any())
            {
                //no favorites 
                var store = new StoreLocation { OutletCode = -1, OutletName = "Choose Location", Address1 = "Choose Location" };
                FavoriteStores = new ObservableCollection<StoreLocation> { store };
                SelectedStore = store;
                Items = null;
            }
            else
            {
                // The current store is preferred: it is selected if it is in the list, otherwise
                // it is inserted at the top and then selected. Without a current store, the most
                // recent store is selected.
                if (_orderVm.CurrentStore != null)
                {
                    var store = FavoriteStores.FirstOrDefault(q => q.OutletCode == _orderVm.CurrentStore.OutletCode);
                    if (store != null)
                    {
                        // ChangeSelectedStore sets and clears IsBusy itself before the setup
                        // finishes.
                        await ChangeSelectedStore(store);
                    }
                    else
                    {
                        FavoriteStores.Insert(0, _orderVm.CurrentStore);
                        await ChangeSelectedStore(FavoriteStores.FirstOrDefault());
                    }
                }
                else
                {
                    await ChangeSelectedStore(FavoriteStores.FirstOrDefault());
                }
            }


            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    public override void Cleanup()
    {
        // Drops the dialog service reference before the base cleanup runs.
        _dialog = null;
        base.Cleanup();
    }
}
