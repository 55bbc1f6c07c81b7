/*
 * Drives menu browsing for ordering. LoadMenus fetches an outlet's menus and splits them into
 * top-level Menus and SubMenus. MenuSelected makes one menu current by filling MenuItems, sorted
 * by position, and LinkMenu. MenuItemSelected acts on the item's numeric type: it either prepares
 * another view model and navigates to its page, or swaps the current menu in place. Each in-place
 * swap pushes the previous SelectedMenu onto MenuHistory, which GoBackMenu pops. Every command's
 * can-execute check returns false while IsBusy is set, and failures are shown through a dialog.
 */
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using SolleVia.Mobile.Data.Model;
using TalteNor.Helpers;
using SolleVia.Mobile.Data;

namespace TalteNor.ViewModel
{
    /// <summary>
    /// Relies on members of MobileViewModelBase, namely IsBusy, SetProperty and ServiceProvider,
    /// which are used throughout for busy state, change notification and resolving other view
    /// models and services.
    /// </summary>
    public class MenuViewModel : MobileViewModelBase
    {

        /// <summary>
        /// Created by this view model itself rather than injected; only ComboButtonSelected uses
        /// it.
        /// </summary>
        private readonly OrderingFunctions _orderingFunctions;
        /// <summary>
        /// Only ChangeToLinkMenu uses this injected instance; the other handlers resolve IDialog
        /// from ServiceProvider when they report an error.
        /// </summary>
        private readonly IDialog _dialogService;
        public MenuViewModel(IDialog dialog)
        {
            _dialogService = dialog;
            _orderingFunctions = new OrderingFunctions();
            // The lambda wraps MenuSelected so that clearHistory and navigate take their defaults
            // of true; a menu picked through this command therefore resets history and opens the
            // menu item page.
            MenuSelectedCmd = new AsyncRelayCommand<WebSalesMenu>((WebSalesMenu r) => MenuSelected(r)  , r => !IsBusy );
            MenuItemSelectedCmd = new AsyncRelayCommand<ChangeMenuItemCommand>(MenuItemSelected, r=> !IsBusy);
            LoadMenusCmd = new AsyncRelayCommand<int>(LoadMenus,r => !IsBusy);
            ComboButtonSelectedCmd = new AsyncRelayCommand<OnlineWebSalesMenuItemButton>(ComboButtonSelected, r=> !IsBusy);
            GoBackMenuCmd = new AsyncRelayCommand(GoBackMenu, () => !IsBusy);
            ChangeToLinkMenuCmd = new AsyncRelayCommand(ChangeToLinkMenu, () => !IsBusy);
        }
        public AsyncRelayCommand<ChangeMenuItemCommand> MenuItemSelectedCmd { get; set; }
        public AsyncRelayCommand<WebSalesMenu> MenuSelectedCmd { get; set; }
        public AsyncRelayCommand<int> LoadMenusCmd { get; set; }

        public AsyncRelayCommand<OnlineWebSalesMenuItemButton> ComboButtonSelectedCmd { get; set; }
        public AsyncRelayCommand GoBackMenuCmd { get; set; }
        public AsyncRelayCommand ChangeToLinkMenuCmd { get; set; }
        private ObservableCollection<WebSalesMenu>? _menus;
        private ObservableCollection<WebSalesMenu>? _subMenus;
        private ObservableCollection<WebSalesMenuItem>? _menuItems;
        private WebSalesMenuItem? _selectedMenuItem;
        private WebSalesMenu? _selectedMenu;
        private WebSalesMenuLinking? _linkMenu;
        /// <summary>
        /// Starts non-null so Add and Clear can be called before any menu is chosen; the last
        /// element is the most recently left menu.
        /// </summary>
        private ObservableCollection<WebSalesMenu> _menuHistory = new ObservableCollection<WebSalesMenu>();

        public ObservableCollection<WebSalesMenu> Menus { get { return _menus; } set { SetProperty(ref _menus, value); } }
        public ObservableCollection<WebSalesMenu> SubMenus { get { return _subMenus; } set { SetProperty(ref _subMenus, value); } }
        public ObservableCollection<WebSalesMenu> MenuHistory { get { return _menuHistory; } set { SetProperty(ref _menuHistory, value); } }
        public ObservableCollection<WebSalesMenuItem> MenuItems { get { return _menuItems; } set { SetProperty(ref _menuItems, value); } }
        public WebSalesMenuItem? SelectedMenuItem { get { return _selectedMenuItem; } set { SetProperty(ref _selectedMenuItem, value); } }
        public WebSalesMenu? SelectedMenu { get { return _selectedMenu; } set { SetProperty(ref _selectedMenu, value); } }

        public WebSalesMenuLinking? LinkMenu { get { return _linkMenu; } set { SetProperty(ref _linkMenu, value); } }


        /// <summary>
        /// Switches to the top-level menu whose nlMenuCode equals LinkMenu.nlMenuLinkCode. Only
        /// Menus is searched, not SubMenus. If no match is found it throws, and the catch shows the
        /// error.
        /// </summary>
        private async Task ChangeToLinkMenu()
        {
            try
            {
                // Returns before IsBusy is set, so a missing link or unloaded menus leaves the
                // busy state untouched.
                if (LinkMenu == null || Menus == null) { return; }
                IsBusy = true;
                var newmenu = Menus.FirstOrDefault(q => q.nlMenuCode == LinkMenu.nlMenuLinkCode);
                if (newmenu != null)
                {
                    MenuHistory.Add(SelectedMenu);
                    // Passing false, false keeps the history just pushed and stays on the current
                    // page.
                    await MenuSelected(newmenu, false, false);
                }
                else
                {
                    throw new Exception("Can not find menu");
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await _dialogService.ShowDialog("Error", ex);
            }
        }
        /// <summary>
        /// Pops the most recent history entry and shows it without clearing the rest of the history
        /// or navigating. An empty history does nothing. Busy state and error reporting come from
        /// MenuSelected.
        /// </summary>
        public async Task GoBackMenu()
        {
            if (MenuHistory != null && MenuHistory.Any())
            {
                var LastMenu = MenuHistory.Last();
                MenuHistory.Remove(LastMenu);
                await MenuSelected(LastMenu, false, false);
            }


        }
        public async Task ComboButtonSelected(OnlineWebSalesMenuItemButton button)
        {
            try
            {
                IsBusy = true;
                // A PLU code of -1 means the button stands for a menu item rather than a product.
                // The listed fields are copied into a new WebSalesMenuItem, which is routed as a
                // Normal command through MenuItemSelected.
                if (button.nlPLUCode == -1)
                {
                    var items = new WebSalesMenuItem()
                    {
                        nlItemCode = button.WebSalesMenuItem.nlItemCode,
                        nlItemType = button.WebSalesMenuItem.nlItemType,
                        nlMenuCode = button.WebSalesMenuItem.nlMenuCode,
                        nlOutletCode = button.WebSalesMenuItem.nlOutletCode,
                        nlPosition = button.WebSalesMenuItem.nlPosition,
                        tImageName = button.WebSalesMenuItem.tImageName,
                        tSalesDescription = button.WebSalesMenuItem.tSalesDescription,
                        tSalesInformation = button.WebSalesMenuItem.tSalesInformation
                    };
                    await MenuItemSelected(new()
                    {
                        CommandType = MenuItemCommandType.Normal,
                        MenuItem = items,
                    });
                    // Returning here skips the IsBusy reset below; MenuItemSelected clears IsBusy
                    // itself, either after its switch or in its catch.
                    return;
                }
                // Otherwise the button is processed into an order. Any error is rethrown into the
                // catch, and the resulting order is handed to the OrderViewModel resolved from the
                // service provider.
                var result = await _orderingFunctions.ProcessButton(button);
                if (result.HasError)
                {
                    throw result.Error;
                }
                ServiceProvider.GetService<OrderViewModel>().CurrentOrder = result.Order;

                if (result.ItemAdded.lPackageHeader.GetValueOrDefault())
                {
                    OrderPackageMessage msg = new OrderPackageMessage();
                    msg.PackageItem = result.ItemAdded;
                    msg.ActionType = PackageActionType.Add;

                    await ServiceProvider.GetService<IMobileNavigation>().GoBack();
                }
                else
                {

                    // Both branches return to the previous page once the order has been updated.
                    await ServiceProvider.GetService<IMobileNavigation>().GoBack();
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                // Resetting here keeps the commands usable after a failure, because their
                // can-execute checks depend on IsBusy.
                IsBusy= false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
            }

        }
        /// <summary>
        /// Returns at once for a null command. When the reward holder is an offer, goback becomes 1
        /// and is passed as goBackNoOfPagesFirst to each NavigateTo call below.
        /// </summary>
        private async Task MenuItemSelected(ChangeMenuItemCommand item)
        {
            if (item == null) { return; }
            int goback = 0;
            if(item.RewardHolder != null && item.RewardHolder.IsOffer)
            {
                goback = 1;
            }
            IsBusy = true;
            try
            {
                if (item.MenuItem.nlItemType != 60) //Dont set it for menus cause it apears as all active
                {
                    SelectedMenuItem = item.MenuItem;
                }
                    // Types 50, 51 and 53 each set up a view model and navigate to its page. Types
                    // 52 and 60 change the current menu without navigating. Any other type does
                    // nothing beyond what was set above.
                    switch (item.MenuItem.nlItemType)
                    {
                        case 50:
                            // lPackage chooses between the combo page and the plain sales item
                            // page.
                            if (item.MenuItem.lPackage)
                            {
                                await ServiceProvider.GetService<ComboViewModel>().SetupViewModel(item);
                                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ComboPage, goBackNoOfPagesFirst: goback);
                            }
                            else
                            {
                                await ServiceProvider.GetService<SalesItemViewModel>().SetupViewModel(item);
                                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.SalesItemPage, goBackNoOfPagesFirst: goback);
                            }

                            break;
                        case 51:
                            {
                                await ServiceProvider.GetService<ProductViewModel>().SetupViewModel(item);
                                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ProductPage, goBackNoOfPagesFirst: goback);
                            }
                            break;
                        case 52:
                            {
                                var newMenu = new WebSalesMenu()
                                {
                                    nlMenuTypeCode = 2,
                                    nlOutletCode = SelectedMenuItem.nlOutletCode,
                                    tHeaderImage = SelectedMenu.tHeaderImage,
                                };
                                var prodgroup = await ServiceProvider.GetService<IDataSource>().LoadProductGroup(SelectedMenuItem.nlItemCode, SelectedMenuItem.nlOutletCode);
                                if (prodgroup.HasError)
                                {
                                    throw prodgroup.Error;
                                }
                                foreach (var p in prodgroup.Results)
                                {
                                    // Each product becomes a type 51 item, so selecting it later
                                    // runs the ProductPage branch. nlMenuCode takes whatever
                                    // newMenu holds, since the initializer above does not set it.
                                    // WebMenuCode2 keeps the originating item's record code.
                                    newMenu.WebSalesMenuItems.Add(new WebSalesMenuItem
                                    {
                                        nlItemCode = p.nlWebProductCode,
                                        nlItemType = 51,
                                        nlMenuCode = newMenu.nlMenuCode,
                                        nlOutletCode = newMenu.nlOutletCode,
                                        nlPosition = 0,
                                        tImageName = p.tImageName,
                                        tSalesDescription = p.tDescription,
                                        WebMenuCode2 = SelectedMenuItem.nlRecordCode
                                    });
                                }
                                if (newMenu != SelectedMenu)
                                {
                                    MenuHistory.Add(SelectedMenu);
                                    // The new menu's items are sorted by nlPosition. Because every
                                    // item was given position 0, they keep the product group's
                                    // order, since OrderBy is stable.
                                    MenuItems = newMenu.WebSalesMenuItems.OrderBy(q => q.nlPosition).ToObservableCollection();
                                    SelectedMenu = newMenu;
                                    LinkMenu = newMenu.WebSalesMenuLinking;
                                }
                                break;
                            }
                        case 53:
                            {
                                await ServiceProvider.GetService<BaseItemViewModel>().SetupViewModel(item);
                                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.BaseItemPage, goBackNoOfPagesFirst: goback);
                            }
                            break;

                        case 60:
                            {
                                // Type 60 items refer to sub-menus by item code. The lookup needs
                                // SubMenus, which LoadMenus fills. If no sub-menu matches,
                                // MenuItems, SelectedMenu and LinkMenu keep their values.
                                var submenu = SubMenus.FirstOrDefault(q => q.nlMenuCode == item.MenuItem.nlItemCode);
                                if (submenu != SelectedMenu)
                                {
                                    MenuHistory.Add(SelectedMenu);
                                    if (submenu != null)
                                    {
                                        MenuItems = submenu.WebSalesMenuItems.OrderBy(q => q.nlPosition).ToObservableCollection();
                                        SelectedMenu = submenu;
                                        LinkMenu = submenu.WebSalesMenuLinking;
                                    }
                                }
                            }
                            break;
                    }
                
                    // Reached after every case, including unmatched item types, so the busy flag
                    // is cleared however the switch ends.
                    IsBusy = false;

            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<TalteNor.ViewModel.Interfaces.IDialog>().ShowDialog("Error", ex);
            }

        }
        /// <summary>
        /// A null menu returns before IsBusy is set. Internal callers pass false, false to keep
        /// history and stay on the page. The command passes the defaults to start a fresh history
        /// and open MenuItemPage.
        /// </summary>
        private async Task MenuSelected(WebSalesMenu? menu, bool clearHistory = true, bool navigate = true)
        {
            try
            {
                if (menu == null) { return; }
                IsBusy = true;
                if (clearHistory)
                {
                    MenuHistory.Clear();
                }
                SelectedMenu = menu;
                // Builds a new collection rather than changing the old one, so bindings see a
                // single property change. Items with equal nlPosition keep their source order.
                MenuItems = new ObservableCollection<WebSalesMenuItem>(SelectedMenu.WebSalesMenuItems.OrderBy(q => q.nlPosition));
                // LinkMenu follows the selected menu and is what ChangeToLinkMenu later uses to
                // find the target menu.
                LinkMenu = SelectedMenu.WebSalesMenuLinking;
                if (navigate)
                {
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuItemPage);
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<TalteNor.ViewModel.Interfaces.IDialog>().ShowDialog("Error", ex);
            }

        }
        /// <summary>
        /// Loads the outlet's Order-type menus and replaces both collections. A service error is
        /// rethrown and shown in the catch, leaving the previous Menus and SubMenus in place.
        /// </summary>
        public async Task LoadMenus(int outletCode)
        {
            try
            {
                IsBusy = true;
                var serviceresult = await ServiceProvider.GetService<IDataSource>().LoadMenus(outletCode, true,SolleViaMenuTypes.Order);
                if (serviceresult.HasError)
                {
                    throw serviceresult.Error;
                }
                // Splits on lSubMenu and sorts each part by nlOrder. For example, results with
                // lSubMenu false at orders 3 and 1, and true at order 2, give Menus in order 1, 3
                // and SubMenus holding only the order 2 menu.
                Menus = new ObservableCollection<WebSalesMenu>(serviceresult.Results.Where(q => q.lSubMenu == false).OrderBy(q => q.nlOrder));
                SubMenus = new ObservableCollection<WebSalesMenu>(serviceresult.Results.Where(q=> q.lSubMenu == true).OrderBy(q => q.nlOrder));
                IsBusy = false;
            }
            catch(Exception ex)
            {
                IsBusy= false;
                await ServiceProvider.GetService<TalteNor.ViewModel.Interfaces.IDialog>().ShowDialog("Error", ex);
            }

        }
    }
}
