using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Controls;
using TalteNor.Controls.LoyaltyControls;
using TalteNor.Helpers;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System.ComponentModel;



namespace TalteNor.Views;

public partial class HomePage : MyBasePage, IDisposable, IRecipient<LocationPermissionsChanged>
{

    HomeViewModel _vm;
    OrderViewModel _orderVm;
    DorverenCarouselView _dorverenCarouselView;
    AuthenticationViewModel _authService;
    bool _isBuildingScreen = false;

    public HomePage()
    {
        try
        {
            DorverenHelper.DorverenDebug($"******** Home Screen Constructor: {DateTime.Now.ToString("HH:mm:ss")} ********");

            InitializeComponent();

            this.On<iOS>().SetUseSafeArea(true);
            this.On<iOS>().SetLargeTitleDisplay(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode.Always);

            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

            _vm = ServiceProvider.GetService<HomeViewModel>();
            _orderVm = ServiceProvider.GetService<OrderViewModel>();
           _authService = ServiceProvider.GetService<AuthenticationViewModel>();
            ServiceProvider.GetService<DeliveryViewModel>();

            BindingContext = _vm;


            _vm.PropertyChanged += VmOnPropertyChanged;

            ToolbarItems.Clear();
            NowToolbar.ShowBackOption = false;
            NowToolbar.ShowLocationOption = true;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = true;
            NowToolbar.ShowRewardOption = true;


            WeakReferenceMessenger.Default.Register<LocationPermissionsChanged>(this);

            DorverenHelper.DorverenDebug($"******** Home Screen Constructor Finished: {DateTime.Now.ToString("HH:mm:ss")} ********");
        }
        catch (Exception ex)
        {
            System.Console.WriteLine(ex.Message);
        }
    }



    public void Dispose()
    {
        try
        {
            if (_vm != null)
            {
                _vm.PropertyChanged -= VmOnPropertyChanged;
                _vm = null;
            }

            NowToolbar.Dispose();
            BindingContext = null;
            Content = null;
            MessagingCleanUp();
        }
        catch (Exception)
        {
        }
    }

    public void MessagingCleanUp()
    {
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }

    /// <summary>
    /// Listen to property changes on the VM to rebuild the view
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void VmOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {

        try
        {


            await Dispatcher.DispatchAsync(async () =>
            {
                try
                {
                    if (e.PropertyName == nameof(HomeViewModel.HomeScreenItems))
                    {
                        await BuildScreen();

                    }
                }
                catch
                {

                }
            });
           
        }
        catch (Exception ex)
        {
           await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }
    }

    /// <summary>
    /// Stop animation which doesn't matter as we gonna unload the view
    /// </summary>
    protected override void OnDisappearing()
    {
        try
        {
            _dorverenCarouselView?.Stop();

            base.OnDisappearing();
        }
        catch (Exception ex)
        {
          ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex.Message);
        }
    }

    protected async override void OnAppearing()
    {
        try
        {

            DorverenHelper.DorverenDebug($"******** Home Screen Appearing Finished: {DateTime.Now.ToString("HH:mm:ss")} ********");
            await Task.Delay(100);
            await _vm.LoadHomeMenuItemsCmd.ExecuteAsync(null);

            await _vm.ReloadCarouselItemCmd.ExecuteAsync(null);


                if (_vm?.HomeScreenItems != null && _vm?.HomeScreenItems?.Count > 0 && GridHolder?.Children.Count == 0)
                {
                    DorverenHelper.DorverenDebug($"******** Call Build Screen: {DateTime.Now.ToString("HH:mm:ss")} ********");
                    await BuildScreen();
                }


            if (App.FirstLoad)
            {
                ServiceProvider.GetService<CommunityToolkit.Maui.ApplicationModel.IBadge>()?.SetCount(0);

                DorverenHelper.DorverenDebug($"Device Id: {ServiceProvider.GetService<TalteNor.Interfaces.IHelpInfo>()?.GetDeviceId()}");
                App.FirstLoad = false;

                //Load the current outlet as this will point to a dummy outlet in Info constants.
                if (_orderVm.CurrentStore != null)
                {
                    var storeResult = await ServiceProvider.GetService<IDataSource>().LoadStore(_orderVm.CurrentStore.OutletCode);
                    if (storeResult.HasError == false)
                    {
                        if (storeResult.Results.Any())
                        {
                            if (storeResult.Results.FirstOrDefault().lEnabled)
                            {
                                _orderVm.CurrentStore = storeResult.Results.FirstOrDefault();
                            }
                            else
                            {
                               _orderVm.CurrentStore = null;
                            }
                        }
                    }
                }


                if (Settings.UserAutoLoggedOn)
                {
                    //If autologin is successfull then do not Load members past orders or points as we already should do that in the login step
                    //This is done to speed and refine the process and only show the incremental points plot tile at home screen.
                    //We just need to check to see if user needs to change password for valid previous order and return with message messagebox

                    Settings.UserAutoLoggedOn = false;
                    if (_orderVm.IsPrevoiusOrderBeenChecked == false)
                    {
                        await _orderVm.CheckForPreviousOrder();
                    }
                  

                    await RewardFunctions.CheckForRewards(TalteNor.Interfaces.MobilePage.NONE);

                }

                if (_orderVm.CurrentStore != null && string.IsNullOrEmpty(_orderVm.CurrentStore.tRestaurantStatusMessage) == false)
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Information", _orderVm.CurrentStore.tRestaurantStatusMessage, false);
                }

                //Delayed from OnStart
                Dispatcher.StartTimer(TimeSpan.FromSeconds(2), () =>
                {
                    WeakReferenceMessenger.Default.Send(new RestartRadiusMonitor(true));
                    
                    return false;
                });

                WeakReferenceMessenger.Default.Send(new AppStartedFirstTimeMessage(true));//Delayed from OnStart
                WeakReferenceMessenger.Default.Send(new OutletChangedMessage(_orderVm.CurrentStore));
            }
            else
            {
                //Check for Prev Orders as we may have just come back from a completed order checkout, but without a log out ( fresh start ).
                if (_orderVm != null && _orderVm.IsPrevoiusOrderBeenChecked == false)
                {
                    await _orderVm.CheckForPreviousOrder();
                }
            }

            base.OnAppearing();

        }
        catch (Exception ex)
        { 
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }
    }

    /// <summary>
    /// Used to build the HomePage according to how the web server host the data.
    /// </summary>
    /// <returns></returns>
    async private Task BuildScreen()
    {

        try
        {

            DorverenHelper.DorverenDebug($"******** Build Home Screen Started: {DateTime.Now.ToString("HH:mm:ss")} ********");

            await Task.Delay(500);

            if (_vm == null || _isBuildingScreen == true) { return; }

            if (_vm?.HomeScreenItems == null || _vm.HomeScreenItems.Count == 0) { return; }

            _vm.IsBusy = true;
            _isBuildingScreen = true;

            List<View> views = new List<View>();


            //Loop through the list to set the Items in rows and columns
            //nlTileSize Are set here as 2 = 1 row 1 column, 3 = 2 row 1 columns

            List<List<WebHomeScreenItem>> gridRowsOfCouplesItems = new List<List<WebHomeScreenItem>>();
            List<WebHomeScreenItem> tempCouples = null;

            foreach (var item in _vm.HomeScreenItems.OrderBy(q => q.nlOrder))
            {
                if (tempCouples == null) { tempCouples = new List<WebHomeScreenItem>(); }

                //If tile size is 2 ( 1 row, 1 column ) or 3 ( 2 rows, 1 column )
                if (item.nlTileSize == 2 || item.nlTileSize == 3)
                {
                    tempCouples.Add(item);
                    gridRowsOfCouplesItems.Add(tempCouples);
                    tempCouples = null;
                }
                else
                {
                    tempCouples.Add(item);

                    if (tempCouples.Count == 2)
                    {
                        gridRowsOfCouplesItems.Add(tempCouples);
                        tempCouples = null;
                    }

                }

            }

            if (tempCouples != null) { gridRowsOfCouplesItems.Add(tempCouples); }

            int rowNo = 0;//No of rows in grid
            Grid grid = GridHolder;

            double grWidth = double.Parse(grid.Width.ToString()) - grid.ColumnSpacing;
            double singleTileWidth = grWidth / 2;

            grid.RowDefinitions = new RowDefinitionCollection();
            grid.ColumnDefinitions = new ColumnDefinitionCollection() 
            { new ColumnDefinition() { Width = new GridLength( singleTileWidth) },
              new ColumnDefinition() { Width = new GridLength(singleTileWidth)}
            };


            foreach (var rowOfItems in gridRowsOfCouplesItems)
            {


                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

                int columns = 0;
                int ago = 0;
                //Loop through a    row and add the grid controls
                foreach (var item in rowOfItems)
                {
                    ago += 100;


                    switch (item.nlTileType)
                    {
                        //Loyalty Card Tile
                        case 1:
                            LoyaltyTile cardCtrl = new LoyaltyTile { Item = item, AddtionalItems = _vm.AdditionalItems };

                            cardCtrl.SetSize(rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing :  grWidth / 2, rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing :  grWidth / 2);

                            cardCtrl.HomeItemPressed += Ctrl_HomeItemPressed;//Item Clicked call event up

                            Grid.SetColumn(cardCtrl, columns);
                            Grid.SetRow(cardCtrl, rowNo);
                            Grid.SetColumnSpan(cardCtrl, rowOfItems.Count == 1 ? 2 : 1);

                            AutomationProperties.SetIsInAccessibleTree(cardCtrl, true);
                            AutomationProperties.SetName(cardCtrl, "Ordering Menu Option");


                            views.Add(cardCtrl);

                            break;


                        //Custom Page
                        case 2:
                        case 3:
                        case 4:
                            HomeItemControl itemCtrl = new HomeItemControl { Item = item };
                            itemCtrl.SetSize(rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing : grWidth / 2, rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing : grWidth / 2);
                            itemCtrl.HomeItemPressed += Ctrl_HomeItemPressed;//Item Clicked call event up

                            itemCtrl.LabelColor = Colors.Black;
                            if (item.nlItemCode == 3)
                            {
                                itemCtrl.LabelColor = Color.FromArgb("#0061AA");
                            }

                            Grid.SetColumn(itemCtrl, columns);
                            Grid.SetRow(itemCtrl, rowNo);
                            Grid.SetColumnSpan(itemCtrl, rowOfItems.Count == 1 ? 2 : 1);

                            AutomationProperties.SetIsInAccessibleTree(itemCtrl, true);

                            if (string.IsNullOrEmpty(item.tItemText) == false)
                            {
                                AutomationProperties.SetName(itemCtrl, item.tItemText + " Button");
                            }
                            if (string.IsNullOrEmpty(item.tAccessibilityText) == false)
                            {
                                AutomationProperties.SetName(itemCtrl, item.tAccessibilityText + " Button");
                            }

                            views.Add(itemCtrl);

                            break;


                        //Carousel
                        case 5:
                            _dorverenCarouselView = new DorverenCarouselView();
                            _dorverenCarouselView.BindingContext = _vm;
                            _dorverenCarouselView.SetBinding(DorverenCarouselView.CarouselItemsProperty, nameof(_vm.CarouselItems));


#if ANDROID
                        double cseSize = rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing : grWidth / 2;
                        _dorverenCarouselView.SetSize(cseSize, cseSize);
                        this.HeightRequest = cseSize;// deprecated from android compatilbity
#else
                            _dorverenCarouselView.SetSize(rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing : grWidth / 2, rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing : grWidth / 2);

#endif

                            Grid.SetColumn(_dorverenCarouselView, columns);
                            Grid.SetRow(_dorverenCarouselView, rowNo);
                            Grid.SetColumnSpan(_dorverenCarouselView, rowOfItems.Count == 1 ? 2 : 1);

                            _dorverenCarouselView.OnCarouselItemClicked += C_OnCarouselItemClicked;//Item Clicked call event up

                            views.Add(_dorverenCarouselView);

                            break;


                        //News and Offers
                        case 6:
                            RewardsHomePageTile newsOffersCtrl = new RewardsHomePageTile { Item = item };

                            if (rowOfItems.Count == 1)   //Count of row items after couple and single split 
                            {
                                grid.RowDefinitions[rowNo].Height = GridLength.Auto;
                            }
                            else
                            {
                                newsOffersCtrl.SetSize(rowOfItems.Count == 1 ? grWidth + grid.ColumnSpacing : grWidth / 2, grWidth / 2);
                            }
                          
                            Grid.SetColumn(newsOffersCtrl, columns);
                            Grid.SetRow(newsOffersCtrl, rowNo);
                            Grid.SetColumnSpan(newsOffersCtrl, rowOfItems.Count == 1 ? 2 : 1);


                            newsOffersCtrl.NewsAndOffersPressed += Ctrl_HomeItemPressed;//Item Clicked call event up

                            AutomationProperties.SetIsInAccessibleTree(newsOffersCtrl, true);
                            AutomationProperties.SetName(newsOffersCtrl, "Loyalty Offers");


                            views.Add(newsOffersCtrl);

                            break;
                    }

                    columns++;
                }




                rowNo++;
            }




            try
            {
                grid.Children.Clear();
                foreach (var child in views)
                {
                    grid.Children.Add(child);
                }

                var grview = grid.Children.OfType<HomeItemControl>().FirstOrDefault(q => q.Item.nlTileType == 2);  // This scroll is just a borrowed method to get to the bottom of the page when using the Available Rewards Link

                if (grview != null)
                {
                    int rowNumber = Grid.GetRow(grview);

                    double height = 0;
                    for (int i = 0; i < rowNumber; i++)
                    {
                        var childView = GridHolder.Children.FirstOrDefault(child => Grid.GetRow((BindableObject)child) == i);

                        if (childView != null)
                        {
                            height = height + childView.Height;
                        }
                    }

                    double gridviewHeight = height + grview.Height;
                    double? pagesect = ScrollContainer?.Height;

                    if (gridviewHeight > pagesect)    // This is just a little scroll to the bottom of the page if the 2nd set of buttons are over the page height.
                    {                                //Not Set height until we know the design is correct.
                        await ScrollContainer?.ScrollToAsync(grview, ScrollToPosition.End, false);
                    }
                }


                _isBuildingScreen = false;

                if (_vm != null)
                {
                    await _vm?.ProcessFirstTimeCmd.ExecuteAsync(null);
                    _vm.IsBusy = false;
                }
           

#if ANDROID
               await ServiceProvider.GetService<NotificationViewModel>().UpdateDeviceNotification(nameof(TalteNor.Interfaces.MobilePage.NONE));
#endif

            }
            catch (Exception)
            {
                _isBuildingScreen = false;
                _vm.IsBusy = false;
            }
        }
        catch (Exception ex)
        {
            _isBuildingScreen = false;
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
            DorverenHelper.DorverenDebug("Build Screen Error" + ex.Message);
        }
        finally
        {

            DorverenHelper.DorverenDebug($"******** Build Home Screen Finished: {DateTime.Now.ToString("HH:mm:ss")} ********");

            if (_vm != null)
            {
                _vm.IsBusy = false;
            }

        }


    }

    /// <summary>
    /// Called when carousel item is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void C_OnCarouselItemClicked(object sender, WebCarouselItem e)
    {

        try
        {
            this.IsBusy = true;
            var ctrl = sender as DorverenCarouselView;
            if (ctrl != null && ctrl.AnimationIsRunning("FadeTo") == false)
            {
                await ctrl.FadeTo(0.5, 100, Easing.CubicInOut);
                await ctrl.FadeTo(1, 100, Easing.Linear);

                if (_vm == null) { return; }


                //Get the command and execuite the taltenor command
                TalteNorCommand cmd = new TalteNorCommand
                {
                    Action = (TalteNorAction)e.nlItemType,
                    Code = e.nlItemCode,
                    ExtraInformation = e.tData
                };

                if (_vm.TalteNorCmd.CanExecute(cmd))
                {
                    await _vm.TalteNorCmd.ExecuteAsync(cmd);
                }

            }
            this.IsBusy = false;
        }
        catch (Exception)
        {
            this.IsBusy = false;
        }
        finally
        {
            this.IsBusy = false;
        }

    }

    /// <summary>
    /// Called when tile is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void Ctrl_HomeItemPressed(object sender, WebHomeScreenItem e)
    {

        try
        {
            if (_vm == null) { return; }


            //Get the command and execuite the taltenor command
            TalteNorCommand cmd = new TalteNorCommand
            {
                Action = (TalteNorAction)e.nlItemType,
                Code = e.nlItemCode,
                ExtraInformation = e.tExtraDorveren
            };

            if (_vm.TalteNorCmd.CanExecute(cmd))
            {
                await _vm?.TalteNorCmd.ExecuteAsync(cmd);
            }
        }
        catch (Exception ex)
        {
           await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }

    }

    /// <summary>
    /// When back is clicked for Page
    /// </summary>
    /// <returns></returns>
    protected override bool OnBackButtonPressed()
    {
        return true;
    }

    public void Receive(LocationPermissionsChanged message)
    {
        Dispatcher.Dispatch(async () =>
        {
            await BuildScreen();
        });
    }
}
