using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Shapes;
using TalteNor.Interfaces;

namespace TalteNor;

/// <summary>
/// The application: the app-wide styles and the state the pages and view models share. Its window
/// and root page are made in AppWindow.cs.
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// The ordering server, from the TALTENOR_DATA_URL environment variable. Read while the
    /// builder registers the data services, before the App exists.
    /// </summary>
    public static string DataServiceUrl { get; } =
        string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("TALTENOR_DATA_URL"))
            ? "http://127.0.0.1:5080/"
            : Environment.GetEnvironmentVariable("TALTENOR_DATA_URL");

    /// <summary>
    /// The web root that serves MobileImages/: the same server, ending with "/".
    /// </summary>
    public static string WebUrl => DataServiceUrl.EndsWith("/") ? DataServiceUrl : DataServiceUrl + "/";

    /// <summary>
    /// The navigation page the navigation service drives; set in RegisterServices.
    /// </summary>
    public static NavigationPage NavPage { get; set; }

    /// <summary>
    /// The order and user menu panels of the flyout, made once and kept.
    /// </summary>
    public static ContentView OrderPage { get; set; }

    public static ContentView UserMenuPage { get; set; }

    public static bool ShowRewards { get; set; }

    /// <summary>
    /// Where the login page goes once the user has signed in; NONE for the default.
    /// </summary>
    public static MobilePage AfterLoginGoToPage { get; set; }

    /// <summary>
    /// True until the home page has run its first-load work.
    /// </summary>
    public static bool FirstLoad { get; set; } = true;

    public static bool IsHistoryLoadedFromHomeTile { get; set; }

    /// <summary>
    /// When the app was installed; the rewards call sends it. The platform head may set it.
    /// </summary>
    public static DateTime ApplicationInstalledDate { get; set; } = DateTime.Now;

    /// <summary>
    /// The host name of the ordering server.
    /// </summary>
    public static string GetDomain() => new Uri(DataServiceUrl).Host;

    /// <summary>
    /// The location permission as last seen; null until first checked.
    /// </summary>
    private static bool? _locationPermission;

    public App()
    {
        // The keyed styles the XAML and code name.
        new SharedObjects();
        Resources.Add("PrimaryColor", Color.FromArgb("#FAA31B"));
        Resources.Add("GetWidthByNoOfColumnsConverter", new GetWidthByNoOfColumnsConverter());
        Resources.Add("HomePageBorderStyle", new Style(typeof(Border))
        {
            Setters =
            {
                new Setter { Property = Border.BackgroundColorProperty, Value = Colors.White },
                new Setter { Property = Border.StrokeThicknessProperty, Value = 0d },
                new Setter { Property = Border.StrokeShapeProperty, Value = new RoundRectangle { CornerRadius = 10 } }
            }
        });
    }

    protected override async void OnStart()
    {
        base.OnStart();
        await CheckLocationPermission();
    }

    protected override async void OnResume()
    {
        base.OnResume();
        WeakReferenceMessenger.Default.Send(new AppResumed(true));
        // The user may have changed the permission in the system settings meanwhile.
        await CheckLocationPermission();
    }

    private static async Task CheckLocationPermission()
    {
        try
        {
            LocationPermissionSeen(await new LocationFunctions().HasLocationPermission());
        }
        catch (Exception ex)
        {
            Helpers.DorverenHelper.DorverenDebug(ex);
        }
    }

    /// <summary>
    /// Records the location permission and sends LocationPermissionsChanged when it differs from
    /// the one seen before.
    /// </summary>
    public static void LocationPermissionSeen(bool granted)
    {
        var changed = _locationPermission.HasValue && _locationPermission.Value != granted;
        _locationPermission = granted;
        if (changed)
            WeakReferenceMessenger.Default.Send(new LocationPermissionsChanged(granted));
    }
}
