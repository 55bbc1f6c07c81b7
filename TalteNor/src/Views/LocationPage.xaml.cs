/*
 * Code-behind for a store-location page that builds a map and centres it on the device position.
 * On the first appearance, and on every AppResumed message, it checks location permission,
 * replaces any earlier map inside MapHolder and reads the device position. It then passes that
 * position to the view model's PositionChangedCmd and centres the map with a two-mile radius.
 * Search-bar text goes to SearchByAddressCmd, and a picked store becomes a ChangeStoreCmd. The
 * view model comes from ServiceProvider and shares the map through its Map property; Dispose
 * releases the messenger registration, the pins and the view model.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Controls;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;
using Location = Microsoft.Maui.Devices.Sensors.Location;
using Page = Microsoft.Maui.Controls.Page;
using NavigationPage = Microsoft.Maui.Controls.NavigationPage;
using SearchBar = Microsoft.Maui.Controls.SearchBar;

namespace TalteNor.Views;
public partial class LocationPage : MyBasePage, IDisposable, IRecipient<AppResumed>
{
    private IDialog? _dialog;
    /// <summary>
    /// Cleared on the first OnAppearing, so later appearances keep the existing map; after that the
    /// map is rebuilt only through Receive.
    /// </summary>
    private bool FirstTime = true;
    /// <summary>
    /// Holds the most recent non-null position, which becomes the map centre when a later
    /// Geolocation call returns null.
    /// </summary>
    private Location? _lastPosition;

    private DorverenMap? _myMap = null;
    private LocationFunctions location = new LocationFunctions();
    private LocationViewModel? _vm;

    #region Constructors
    public LocationPage()
    {
        try
        {
            InitializeComponent();
            this.On<iOS>().SetUseSafeArea(true);
            this.On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);
            NavigationPage.SetHasNavigationBar(this, false);


            if(DeviceInfo.Platform == DevicePlatform.Android)
                LocationSearchBar.HeightRequest = 40;

            _dialog = ServiceProvider.GetService<IDialog>();
            _vm = ServiceProvider.GetService<LocationViewModel>();
            BindingContext = _vm;

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = true;
            NowToolbar.ShowRewardOption = false;

            // Lets Receive rerun SetupLocation whenever the app resumes; Dispose undoes this
            // registration through UnregisterAll.
            WeakReferenceMessenger.Default.Register(this);


            Focus();
        }
        catch (Exception ex)
        {
            _dialog.ShowDialog("Error", ex, false);
        }
    }
    #endregion

    #region Events List
    protected override async void OnDisappearing()
    {
        try
        {
            _vm.GoBackOverRide = false;
            base.OnDisappearing();
        }
        catch (Exception ex)
        {
            await _dialog.ShowDialog("Error", ex.Message, false);
        }
    }

    protected override async void OnAppearing()
    {
        var havePermission = await location.HasLocationPermission();
        // The placeholder tells the user to enable permission only when it is currently missing.
        LocationSearchBar.Placeholder = havePermission
            ? "Search By Address"
            : "Search By Address Or Enable Location Permission";
        await Task.Delay(500);
        
        base.OnAppearing();

        if (FirstTime)
        {
            FirstTime = false;
            await SetupLocation();
        }
    }

    /// <summary>
    /// Tries to setup the users location
    /// IF location permission is granted.
    /// otherwise location services are requested
    /// </summary>
    private async Task SetupLocation()
    {
        try
        {
            // Stores from an earlier run are emptied before the map and position are set up again.
            _vm?.Stores?.Clear();

            if (await location.HasLocationPermission())
            {
                // Removing the previous map keeps exactly one map in MapHolder across the repeated
                // calls from the first appearance and each resume.
                if (_myMap != null)
                    MapHolder.Children.Remove(_myMap);
                // The map opens on fixed fallback coordinates with a two-mile radius until a real
                // position is known.
                _myMap = new DorverenMap(MapSpan.FromCenterAndRadius(new Location(39.9602601, -83.0092803), Distance.FromMiles(2)))
                {
                    IsShowingUser = true,
                    IsZoomEnabled = true,
                    MapType = MapType.Street
                };
                MapHolder.Children.Add(_myMap);

                // The view model gets the same map instance, and Dispose later clears that map's
                // pins through this reference.
                _vm.Map = _myMap;

                if (await location.HasLocationPermission())
                {
                    var position = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(10)));
                    // The position is chosen in order: a fresh fix, which is also remembered;
                    // otherwise the remembered fix; otherwise the fallback coordinates. For
                    // example, a null fix after an earlier success reuses the earlier latitude and
                    // longitude.
                    var loc = new Location(39.9602601, -83.0092803);

                    if (position != null)
                    {
                        _lastPosition = position;
                        loc = new Location(position.Latitude, position.Longitude);
                    }
                    else if (_lastPosition != null)
                    {
                        loc = new Location(_lastPosition.Latitude, _lastPosition.Longitude);
                    }

                    // If the command refuses the location, IsBusy is reset, so the back button,
                    // which OnBackButtonPressed blocks while busy, is not left blocked.
                    if (_vm != null && _vm.PositionChangedCmd.CanExecute(loc))
                    {
                        try
                        {
                            await _vm?.PositionChangedCmd.ExecuteAsync(loc);
                            // The map moves only after the view model has finished handling the
                            // position.
                            _myMap?.MoveToRegion(MapSpan.FromCenterAndRadius(loc, Distance.FromMiles(2)));
                        }
                        catch (Exception Ex)
                        {
                            // Failures in this step are only written to the console, with no
                            // dialog shown.
                            System.Console.WriteLine("LOCATION ERROR: " + Ex.Message);
                        }
                    }
                    else if (_vm != null)
                    {
                        _vm.IsBusy = false;
                    }
                }
                else if (_vm != null)
                {
                    _vm.IsBusy = false;
                }
            }
            else
            {
                // Without permission, the page requests location services with
                // Settings.LocationFirstTimeUse and recurses once permission is granted. If
                // permission is still denied, no map is added.
                await location.RequestLocationServices(Settings.LocationFirstTimeUse);

                if (await location.HasLocationPermission())
                {
                    await SetupLocation();
                }
                if (_vm != null)
                {
                    // This also runs after a successful recursive setup, so IsBusy ends false on
                    // this path either way.
                    _vm.IsBusy = false;
                }
            }
        }
        catch (Exception ex)
        {
            if (_vm != null)
            {
                _vm.IsBusy = false;
            }
            await _dialog.ShowDialog("Error", ex.Message, false);
        }
    }
    private async void SearchBar_OnSearchButtonPressed(object sender, EventArgs e)
    {
        try
        {
            if (_vm == null)
                return;

            var searchBar = (SearchBar)sender;
            // The command runs with the bar's current text only when CanExecute accepts it.
            if (searchBar != null && _vm.SearchByAddressCmd.CanExecute(searchBar.Text))
            {
                await _vm.SearchByAddressCmd.ExecuteAsync(searchBar.Text);
            }
        }
        catch (Exception ex)
        {
            await _dialog.ShowDialog("Error", ex, false);
        }
    }
    private async void StoreDetailControl_OnStoreSelectedPressed(object sender, StoreLocation e)
    {
        try
        {
            if (_vm == null)
                return;

            // Picking a store asks the view model to switch to it, prompt about clearing the
            // current order, remove this page and show a new MenuPage.
            var cmd = new ChangeStoreCmd
            {
                Store = e,
                PromptToClearCurrentOrder = true,
                RemoveCurrentPage = true,
                ChangeToPage = new MenuPage()
            };

            await _vm.StoreSelected(cmd);
        }
        catch (Exception ex)
        {
            await _dialog.ShowDialog("Error", ex, false);
        }
     
    }
    #endregion

    #region Garbage Collection
    public void Dispose()
    {
        try
        {
            // Teardown runs in order: the messenger and binding are dropped first. Then both pin
            // collections are cleared through the view model's map before that map and the view
            // model are released.
            WeakReferenceMessenger.Default.UnregisterAll(this);

            BindingContext = null;
            LocationSearchBar.SearchButtonPressed -= SearchBar_OnSearchButtonPressed;

            if (_vm != null)
            {
                if (_vm.Map != null)
                {
                    _vm.Map.CustomPins.Clear();
                    _vm.Map.Pins.Clear();
                    _vm.Map = null;
                }

                _vm.Cleanup();
                _vm = null;
            }

            _myMap = null;
            MapHolder.Children.Clear();

            _dialog = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }
    #endregion

    protected override bool OnBackButtonPressed()
    {
        try
        {
            // Returning true while busy swallows the back press. Otherwise navigation goes through
            // IMobileNavigation, and returning true still suppresses the default back handling.
            if (_vm != null && _vm.IsBusy)
                return true;

            var navService = ServiceProvider.GetService<TalteNor.Interfaces.IMobileNavigation>();
            navService.GoBack();
            return true;
        }
        catch (Exception ex)
        {
            // Return false to allow default back button behavior if there's an issue
            return false;
        }
    }

    public async void Receive(AppResumed message)
    {
        // Each resume clears the stores and reruns the whole permission, map and position flow.
        await SetupLocation();
    }
}
