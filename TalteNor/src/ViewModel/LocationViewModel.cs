/*
 * Lets the user find and choose a store. A map position or a geocoded address yields the nearest
 * stores, which are listed by distance and pinned on Map. Choosing one makes it
 * OrderViewModel.CurrentStore, removes any open order from a different outlet, loads that outlet's
 * menus and steers navigation by the ChangeStoreCmd flags. Other view models can set IsGotoMenu
 * and MenuToGoto beforehand so the selection ends by opening a given menu item, and GoBackOverRide
 * stops the menu page being inserted. Errors are caught and shown through IDialog.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Maps;
using Microsoft.Maui.Controls.Maps;
using TalteNor.Controls;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Model;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;
using System.Collections.ObjectModel;

namespace TalteNor.ViewModel;

public class LocationViewModel : MobileViewModelBase
{
    /// <summary>
    /// One-time request, cleared by StoreSelected when it acts on it, to open MenuToGoto after the
    /// next store selection.
    /// </summary>
    bool _isGotoMenu = false;
    public bool IsGotoMenu
    {
        get => _isGotoMenu;
        set => SetProperty(ref _isGotoMenu, value);
    }
    WebSalesMenuItem? _menuToGoto = null;
    public WebSalesMenuItem? MenuToGoto
    {
        get => _menuToGoto;
        set => SetProperty(ref _menuToGoto, value);
    }
    public LocationViewModel()
    {
        MenuToGoto = null;

        // Unlike the home screen commands, these have no CanExecute guard.
        PositionChangedCmd = new AsyncRelayCommand<Location>(LoadStoredByPosition);
        StoreSelectedCmd = new AsyncRelayCommand<ChangeStoreCmd>(StoreSelected);
        SearchByAddressCmd = new AsyncRelayCommand<string>(SearchByAddress);
    }

    public AsyncRelayCommand<Location> PositionChangedCmd { get; set; }
    public AsyncRelayCommand<ChangeStoreCmd> StoreSelectedCmd { get; set; }
    public AsyncRelayCommand<string> SearchByAddressCmd { get; set; }


    Location? _currentPosition = null;
    public Location? CurrentPosition
    {
        get => _currentPosition;
        set => SetProperty(ref _currentPosition, value);
    }

    StoreLocation? _selectedStore = null;
    public StoreLocation? SelectedStore
    {
        get => _selectedStore;
        set => SetProperty(ref _selectedStore, value);

    }

    ObservableCollection<StoreLocation>? _stores = null;
    public ObservableCollection<StoreLocation>? Stores
    {
        get => _stores;
        set => SetProperty(ref _stores, value);
    }

    string? _searchAddress = "";
    public string? SearchAddress
    {
        get => _searchAddress;
        set => SetProperty(ref _searchAddress, value);
    }
    /// <summary>
    /// Optional: each map update checks it for null, so store lookups also work with no map
    /// attached.
    /// </summary>
    DorverenMap? _map = null;
    public DorverenMap? Map
    {
        get => _map;
        set => SetProperty(ref _map, value);
    }

    bool _goBackOverRide = false;
    /// <summary>
    /// When set, StoreSelected does not insert the menu page beneath the current page, even if
    /// ChangeToPage is given.
    /// </summary>
    public bool GoBackOverRide { get => _goBackOverRide; set => SetProperty(ref _goBackOverRide, value); }

    /// <summary>
    /// Resets the selection, the search text and the map reference; any exception raised here is
    /// ignored.
    /// </summary>
    public override void Cleanup()
    {
        try
        {
            SelectedStore = null;
            SearchAddress = "";
            Map = null;
            base.Cleanup();
        }
        catch
        {
            
        }
    }

    /// <summary>
    /// Geocodes the address and uses the first match as the search centre. No match throws 'Address
    /// not found', which the catch shows as an error dialog. After the stores load, the map is
    /// centred on the match with a one-mile radius.
    /// </summary>
    async Task SearchByAddress(string address)
    {
        IsBusy = true;
        try
        {
            SearchAddress = address;
            var l = await Geocoding.GetLocationsAsync(SearchAddress);
            var q = l.ToList();

            var p = q.FirstOrDefault();
            if (p != null)
            {
                var cp = new Location(p.Latitude, p.Longitude);
                await LoadStoredByPosition(cp);
                Map?.MoveToRegion(MapSpan.FromCenterAndRadius(cp, Distance.FromMiles(1)));
            }
            else
            {
                throw new Exception("Address not found");
            }
            IsBusy = false;
        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error", e);
        }
    }

    public async Task StoreSelected(ChangeStoreCmd cmd)
    {
        try
        {
            SelectedStore = cmd.Store!;
            // Declining here returns before IsBusy is raised and before any order or store is
            // changed.
            if (SelectedStore.lTemporarilyDisabled)
            {
                if (!await ServiceProvider.GetService<IDialog>()!.ShowDialog("Store Information", $"We are sorry, but this location is not accepting online orders at this time.{Environment.NewLine}Do you wish to continue ?", true))
                {
                    return;
                }
            }
            IsBusy = true;
            if (cmd.PromptToClearCurrentOrder)
            {
                // Compares the stores' outlets (the list is loaded afresh each time), and asks only
                // when an order exists, so a first selection or a store with no open order clears nothing.
                if (ServiceProvider.GetService<OrderViewModel>()!.CurrentStore != null && SelectedStore.OutletCode != ServiceProvider.GetService<OrderViewModel>()!.CurrentStore.OutletCode && ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder != null)
                {
                    // Declining keeps the current order and store; the finally block still clears
                    // IsBusy.
                    if (!await ServiceProvider.GetService<IDialog>()!.ShowDialog("Changing Restaurant", "Changing your Restaurant will clear your current Sack, are you sure you wish to continue ?", true))
                    {
                        return;
                    }
                    // CurrentOrder is cleared even if the delete fails. Other listeners are told
                    // through DeleteOrderMessage only when the delete succeeds.
                    var rdo = await ServiceProvider.GetService<IDataSource>()!.DeleteOpenOrder(ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder!, true);
                    if (rdo.HasError == true)
                    {
                        await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error Deleting Current Order", rdo.Error!.Message);
                    }
                    else
                    {
                        WeakReferenceMessenger.Default.Send(new DeleteOrderMessage(true));
                    }
                    ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder = null;
                }
            }
            else
            {
                // Without a prompt, an open order from another outlet is deleted without asking;
                // for example, an order at outlet 12 is removed when outlet 15 is chosen.
                if (ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder != null)
                {
                    if (ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder!.nlOutletCode != cmd.Store!.OutletCode)
                    {
                        var rdo = await ServiceProvider.GetService<IDataSource>()!.DeleteOpenOrder(ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder!, true);
                        if (rdo.HasError == true)
                        {
                            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error Deleting Current Order", rdo.Error!.Message);
                        }
                        else
                        {
                            WeakReferenceMessenger.Default.Send(new DeleteOrderMessage(true));
                        }
                        ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder = null;
                    }
                }
            }

            // The store becomes current before its menus load, and its status message, if any, is
            // shown first.
            ServiceProvider.GetService<OrderViewModel>()!.CurrentStore = SelectedStore;
            if (SelectedStore != null)
            {
                if (string.IsNullOrEmpty(SelectedStore!.tRestaurantStatusMessage) == false)
                {
                    await ServiceProvider.GetService<IDialog>()!.ShowDialog("Information", SelectedStore!.tRestaurantStatusMessage);
                }
            }

            ServiceProvider.GetService<OrderViewModel>()!.MobileOrderType = cmd.MobileOrderType;
            // IsGotoMenu is cleared before the awaits so the redirect happens once. The menus load
            // before the location page is popped and the item is opened from the page beneath.
            if (IsGotoMenu == true && MenuToGoto != null)
            {
                IsGotoMenu = false;
                await ServiceProvider.GetService<MenuViewModel>()!.LoadMenus(cmd.Store!.OutletCode);
                await ServiceProvider.GetService<IMobileNavigation>()!.GoBack(); // remove location page.

                await ServiceProvider.GetService<MenuViewModel>()!.MenuItemSelectedCmd.ExecuteAsync(new ChangeMenuItemCommand { MenuItem = MenuToGoto, CommandType = MenuItemCommandType.Normal });
            }
            else
            {
                if (!GoBackOverRide)
                {
                    // The menu page goes beneath the current page, so removing the current page
                    // next leaves the user on the menu.
                    if (cmd.ChangeToPage != null)
                    {
                        ServiceProvider.GetService<IMobileNavigation>()!.InsertPageBefore(MobilePage.MenuPage);
                    }
                }
                if (cmd.RemoveCurrentPage == true)
                {
                    await ServiceProvider.GetService<IMobileNavigation>()!.GoBack();
                }
                await ServiceProvider.GetService<MenuViewModel>()!.LoadMenus(cmd.Store!.OutletCode);
            }
            IsBusy = false;

            // Runs after IsBusy is cleared, as the last step of a successful selection.
            await RewardFunctions.CheckForRewards(MobilePage.NONE);

        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error", e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns true once the stores are loaded and pinned, or false after showing the error dialog.
    /// Map.Pins is cleared before the request, so a failed request leaves the map without pins.
    /// </summary>
    public async Task<bool> LoadStoredByPosition(Location position)
    {
        try
        {
            IsBusy = true;
            Map?.Pins.Clear();
            CurrentPosition = position;
            var r = await ServiceProvider.GetService<IDataSource>()!.LoadNearestStores(position.Latitude, position.Longitude, 10);
            if (r.HasError == true)
            {
                throw r.Error!;
            }
            // update index
            int l = 100;
            // Stores are sorted by Miles and numbered in steps of 100: the nearest gets Index 100,
            // the next 200, the third 300.
            var stores = new ObservableCollection<StoreLocation>(r.Results.OrderBy(q => q.Miles));
            foreach (var s in stores)
            {
                s.Index = l;
                l += 100;
            }
            Stores = stores;

            // update map
            if (Map != null)
            {
                // Each store gets a plain Pin in Map.Pins and a CustomPin that wraps that pin,
                // with an Id built from the outlet code; for example, outlet 42 gives 'Store42'.
                Map.CustomPins.Clear();
                Stores!.ForEach(q =>
                {
                    var loc = new Location(q.Latitude, q.Longitude);
                    var sp = new Pin
                    {
                        Type = PinType.Place,
                        Location = loc,
                        Label = q.OutletName,
                        Address = q.FullAddress
                    };
                    Map.Pins.Add(sp);

                    var cp = new CustomPin
                    {
                        Pin = sp,
                        Id = $"Store{q.OutletCode}"
                    };
                    Map.CustomPins.Add(cp);

                });
            }
            IsBusy = false;
            return true;
        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error", e);
            return false;
        }
    }




}
