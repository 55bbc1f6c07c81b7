/*
 * Backs the home screen. It loads order tiles, home-screen items and a carousel from IDataSource,
 * with the carousel reloaded at most once every 30 minutes. It also turns a tapped TalteNorCommand
 * into navigation, a login redirect, a menu or menu-item selection, or a URL launch.
 * OrderViewModel, MenuViewModel, AuthenticationViewModel and LocationViewModel are resolved
 * through ServiceProvider on each use, and their state decides where a tap leads, above all
 * OrderViewModel.CurrentStore. IsBusy is raised while work runs and every command's CanExecute
 * checks it. Each command handler catches its own exceptions and shows them through IDialog
 * instead of passing them to the caller.
 */
using CommunityToolkit.Mvvm.Input;
using TalteNor.Model;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.ViewModel;

public class HomeViewModel : MobileViewModelBase
{
    /// <summary>
    /// Starts at DateTime.MinValue, so the first LoadCarouselItems call always finds more than 30
    /// minutes elapsed and loads.
    /// </summary>
    DateTime _carouselLastLoadedTime = DateTime.MinValue;
    public HomeViewModel()
    {
        // Each command's CanExecute returns false while IsBusy is set; HomeItemSelected also
        // guards itself with CommandBeingProcessed.
        TalteNorCmd = new AsyncRelayCommand<TalteNorCommand>(HomeItemSelected, (TalteNorCommand p) => !IsBusy);
        ReloadCarouselItemCmd = new AsyncRelayCommand(LoadCarouselItems, () => !IsBusy);
        ProcessFirstTimeCmd = new AsyncRelayCommand(ProcessFirstTime, () => !IsBusy);
        LoadHomeMenuItemsCmd = new AsyncRelayCommand(LoadHomeMenuItems, () => !IsBusy);
        // When a store is already chosen, its menus start loading here; Execute does not await, so
        // construction finishes before the menus arrive.
        if (ServiceProvider.GetService<OrderViewModel>()!.CurrentStore != null)
        {
            ServiceProvider.GetService<MenuViewModel>()!.LoadMenusCmd.Execute(ServiceProvider.GetService<OrderViewModel>()!.CurrentStore!.OutletCode);
        }
    }

    public AsyncRelayCommand ProcessFirstTimeCmd { get; set; }
    public AsyncRelayCommand<TalteNorCommand> TalteNorCmd { get; set; }
    public AsyncRelayCommand ReloadCarouselItemCmd { get; set; }
    public AsyncRelayCommand LoadHomeMenuItemsCmd { get; set; }

    /// <summary>
    /// Re-entry guard for HomeItemSelected, set for the whole handling of one tap and cleared in
    /// its finally block.
    /// </summary>
    bool _commandBeingProcessed = false;
    public bool CommandBeingProcessed
    {
        get => _commandBeingProcessed;
        set => SetProperty(ref _commandBeingProcessed, value);
    }

    ObservableCollection<WebCarouselItem>? _carouselItems;
    /// <summary>
    /// Holds null until LoadCarouselItems first succeeds, and is replaced as a whole rather than
    /// edited in place.
    /// </summary>
    public ObservableCollection<WebCarouselItem> CarouselItems
    {
        get => _carouselItems!;
        set => SetProperty(ref _carouselItems, value);
    }

    ObservableCollection<WebHomeScreenItem>? _homeScreenItems;
    /// <summary>
    /// Assigned by LoadHomeMenuItems only after the carousel load has been attempted.
    /// </summary>
    public ObservableCollection<WebHomeScreenItem> HomeScreenItems
    {
        get => _homeScreenItems!;
        set => SetProperty(ref _homeScreenItems, value);
    }


    ObservableCollection<WebOrderTileItem>? _additionalItems;
    /// <summary>
    /// Filled before the home-screen items are requested, so the tiles stay set even when that
    /// later request fails.
    /// </summary>
    public ObservableCollection<WebOrderTileItem> AdditionalItems
    {
        get => _additionalItems!;
        set => SetProperty(ref _additionalItems, value);
    }

    /// <summary>
    /// Compared with DateTime.Now in LoadCarouselItems to limit reloads to one per 30 minutes.
    /// </summary>
    public DateTime CarouselLastLoadedTime { get => _carouselLastLoadedTime; set => SetProperty(ref _carouselLastLoadedTime, value); }

    /// <summary>
    /// Dispatches a tapped item by its Action and then its Code. Every exit, including the returns
    /// in the login branches, passes through the finally block that clears CommandBeingProcessed
    /// and IsBusy, and any exception is shown as an error dialog.
    /// </summary>
    private async Task HomeItemSelected(TalteNorCommand item)
    {
        try
        {
            if (item == null)
            {
                return;
            }

            if (CommandBeingProcessed == true)
            {
                return;
            }

            IsBusy = true;
            CommandBeingProcessed = true;
            // Resolved once and read by the login-gated cases 2 to 5.
            var auth = ServiceProvider.GetService<AuthenticationViewModel>()!;
            switch (item.Action)
            {
                case TalteNorAction.AppCommand:
                    switch (item.Code)
                    {
                        case 1:   //Order
                            // Without a chosen store, ordering starts at the location page instead
                            // of the menu.
                            if (ServiceProvider.GetService<OrderViewModel>()!.CurrentStore == null)
                            {
                                await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LocationPage);
                            }
                            else
                            {
                                await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.MenuPage);
                            }
                            break;
                        case 2:   //Faves
                            if (auth.IsAuthenticated == false)
                            {
                                // Stores the target so the flow after login can open it; the
                                // return skips the break but still runs finally.
                                App.AfterLoginGoToPage = MobilePage.FavPage;
                                await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoginPage);
                                return;
                            }
                            await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.FavPage);
                            break;
                        case 3:   //Order History
                            if (auth.IsAuthenticated == false)
                            {
                                App.AfterLoginGoToPage = MobilePage.HistoryPage;
                                await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoginPage);
                                return;
                            }
                            await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.HistoryPage);
                            break;
                        case 4:   //Loyalty
                            if (auth.IsAuthenticated == false)
                            {
                                // Unlike Faves and History, the user is asked first, and declining
                                // returns without navigating.
                                if (await ServiceProvider.GetService<IDialog>()!.ShowDialog("Authentication", "You must login to access Rewards Club offers. Login now?", true))
                                {
                                    App.AfterLoginGoToPage = MobilePage.LoyaltyPage;
                                    await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoginPage);
                                }
                                return;
                            }
                            // A null CurrentUser ends this case with no navigation. Loyalty access
                            // needs both a Loyalty record and lAllowLoyalty set; otherwise the
                            // sign-up page opens.
                            if (auth.CurrentUser != null)
                            {
                                if (auth.CurrentUser!.Loyalty != null)
                                {
                                    if (auth.CurrentUser!.Loyalty!.lAllowLoyalty == true)
                                    {
                                        await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoyaltyPage);
                                    }
                                    else
                                    {
                                        await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoyaltySignUpPage);
                                    }
                                }
                                else
                                {
                                    await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoyaltySignUpPage);
                                }
                            }
                            break;
                        case 5:   // All Quests Member
                            if (auth.IsAuthenticated == false)
                            {
                                if (await ServiceProvider.GetService<IDialog>()!.ShowDialog("Authentication", "You must login to access Rewards Club offers. Login now?", true))
                                {
                                    // The post-login target here is LoyaltyPage, the same as in
                                    // case 4.
                                    App.AfterLoginGoToPage = MobilePage.LoyaltyPage;
                                    await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoginPage);
                                }
                                return;
                            }
                            // Either a missing Loyalty record or lAllowLoyalty being false sends
                            // the user to sign up.
                            if (auth.CurrentUser!.Loyalty == null || auth.CurrentUser!.Loyalty!.lAllowLoyalty == false)
                            {
                                await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LoyaltySignUpPage);
                            }
                            else
                            {
                                await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.RewardAllQuestsPage);
                            }
                            break;

                    }
                    break;
                case TalteNorAction.MenuItemCommand:
                    // A menu item is looked up per outlet, so without a store the user picks one
                    // first.
                    if (ServiceProvider.GetService<OrderViewModel>()!.CurrentStore == null)
                    {
                        await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LocationPage);
                        return;
                    }
                    // Looks the item up by code at the current outlet. A data-source error is
                    // rethrown into the catch below and shown as a dialog, while an empty result
                    // leads to the 'not found' message.
                    var rmi = await ServiceProvider.GetService<IDataSource>()!.LoadMenuItemByCode(item.Code, ServiceProvider.GetService<OrderViewModel>()!.CurrentStore!.OutletCode);
                    if (rmi.HasError == true)
                    {
                        throw rmi.Error!;
                    }
                    var menuitem = rmi.Results.FirstOrDefault();
                    if (menuitem != null)
                    {
                        if (ServiceProvider.GetService<OrderViewModel>()!.CurrentStore == null)
                        {
                            // These values ask LocationViewModel.StoreSelected to open this item
                            // once a store is picked. They take effect only if ServiceProvider
                            // returns the same LocationViewModel instance that handles that
                            // selection.
                            ServiceProvider.GetService<LocationViewModel>()!.IsGotoMenu = true;
                            ServiceProvider.GetService<LocationViewModel>()!.MenuToGoto = menuitem;
                            IsBusy = false;
                            await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LocationPage);
                            return;
                        }
                        await ServiceProvider.GetService<MenuViewModel>()!.MenuItemSelectedCmd.ExecuteAsync(new ChangeMenuItemCommand { MenuItem = menuitem, CommandType = MenuItemCommandType.Normal });
                    }
                    else
                    {
                        await ServiceProvider.GetService<IDialog>()!.ShowDialog("Information", "Menu Item not found at this location.", false);
                    }
                    break;
                case TalteNorAction.UrlCommand:

                    // Code 1 hands the address to the system through Launcher; any other code
                    // opens it through IMobileNavigation.OpenWebPage. ExtraInformation must hold a
                    // URI the Uri constructor accepts, or the exception reaches the catch.
                    if (item.Code == 1)
                    {
                        await Launcher.OpenAsync(new Uri(item.ExtraInformation!, UriKind.RelativeOrAbsolute));
                    }
                    else
                    {
                        await ServiceProvider.GetService<IMobileNavigation>()!.OpenWebPage(new Uri(item.ExtraInformation!, UriKind.RelativeOrAbsolute));
                    }
                    break;
                case TalteNorAction.MenuCommand:
                    if (ServiceProvider.GetService<OrderViewModel>()!.CurrentStore == null)
                    {
                        IsBusy = false;
                        await ServiceProvider.GetService<IMobileNavigation>()!.NavigateTo(MobilePage.LocationPage);
                        return;
                    }
                    var _ = ServiceProvider.GetService<MenuViewModel>()!.Menus;
                    // Matches the tapped code against nlMenuCode in the loaded menus; with no
                    // match the tap does nothing.
                    var menu = ServiceProvider.GetService<MenuViewModel>()!.Menus.FirstOrDefault(q => q.nlMenuCode == item.Code);
                    if (menu != null)
                    {
                        await ServiceProvider.GetService<MenuViewModel>()!.MenuSelectedCmd.ExecuteAsync(menu);
                    }
                    break;
            }
        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error HomeItemSelected", e);
        }
        finally
        {
            CommandBeingProcessed = false;
            IsBusy = false;
        }
    }

    /// <summary>
    /// On first use only, asks for notification permission when it is not yet granted, then clears
    /// the first-use setting so the request is not repeated. Registration for notifications runs on
    /// every call.
    /// </summary>
    private async Task ProcessFirstTime()
    {
        try
        {
            await Task.CompletedTask;
            if (Settings.NotificationFirstTimeUse == true)
            {
                if (await Permissions.CheckStatusAsync<Permissions.PostNotifications>() != PermissionStatus.Granted)
                {
                    await ServiceProvider.GetService<NotificationViewModel>()!.CheckNotificationPermission(false);
                    await Permissions.CheckStatusAsync<Permissions.PostNotifications>();
                }
                Settings.NotificationFirstTimeUse = false;
            }
            //notifications 
            await ServiceProvider.GetService<NotificationViewModel>()!.RegisterForNotifications();
        }
        catch (Exception e)
        {
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error ProcessFirstTime", e);
        }
    }

    /// <summary>
    /// Reloads only when more than 30 minutes have passed since the last success. For example,
    /// after a load at 10:00 a call at 10:20 (20 minutes) does nothing, while one at 10:31 (31
    /// minutes) reloads. The timestamp is set only after the results are stored, so a failed load
    /// is tried again on the next call.
    /// </summary>
    private async Task LoadCarouselItems()
    {
        try
        {
            if ((DateTime.Now - CarouselLastLoadedTime).TotalMinutes > 30)
            {
                IsBusy = true;
                var rcmseg = await ServiceProvider.GetService<IDataSource>()!.LoadCarouselItem(1);
                if (rcmseg.HasError == true)
                {
                    throw rcmseg.Error!;
                }
                CarouselItems = new ObservableCollection<WebCarouselItem>(rcmseg.Results);
                CarouselLastLoadedTime = DateTime.Now;
                IsBusy = false;
            }
        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error LoadCarouselItems", e);
        }
    }

    /// <summary>
    /// Loads in a fixed order: order tiles, then home-screen items, then the carousel, with
    /// HomeScreenItems assigned last. A failure in either of the first two requests stops the rest
    /// and shows one error dialog.
    /// </summary>
    private async Task LoadHomeMenuItems()
    {
        IsBusy = true;
        try
        {
            var ohitems = await ServiceProvider.GetService<IDataSource>()!.LoadOrderTileItems();
            if (ohitems.HasError == true)
            {
                throw ohitems.Error!;
            }
            AdditionalItems = new ObservableCollection<WebOrderTileItem>(ohitems.Results);
            var hsitems = await ServiceProvider.GetService<IDataSource>()!.LoadHomeScreenItems();
            if (hsitems.HasError == true)
            {
                throw hsitems.Error!;
            }

            // The home-screen items are published whether or not the carousel step throws, since
            // the catch assigns the same results.
            try
            {
                await LoadCarouselItems();
                var hscitems = new ObservableCollection<WebHomeScreenItem>(hsitems.Results);
                HomeScreenItems = hscitems;

            }
            catch (Exception)
            {
                HomeScreenItems = new ObservableCollection<WebHomeScreenItem>(hsitems.Results);
            }
            IsBusy = false;
        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error Load Home Menu Items", e);
        }
    }


}
