using SolleVia.Mobile.Data;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// The bottom page of App.NavPage (AppWindow.cs pushes it before the root page is made). Each time
/// it appears it waits for a network, signs the user in with the saved credentials when auto-login
/// is on (Settings.UserAutoLoggedOn tells the home page that it did), and then asks the navigation
/// service for the home page, which is pushed over it. The home page does the first-load work
/// itself while App.FirstLoad is true. It is not IDisposable: the navigation service disposes the
/// page it leaves, and this one stays at the bottom of the stack.
/// </summary>
public partial class SplashScreen : ContentPage
{
    bool _starting;

    public SplashScreen()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (_starting)
            return;

        _starting = true;
        try
        {
            await WaitForNetwork();
            await AutoLogin();
            StatusLabel.Text = "";
            await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.HomePage);
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
        finally
        {
            _starting = false;
        }
    }

    /// <summary>
    /// The data services refuse every call without a network, so the start waits here for one.
    /// </summary>
    async Task WaitForNetwork()
    {
        var network = ServiceProvider.GetService<INetworkConnection>();
        while (network != null && !network.GetIsNetworkAvailable())
        {
            StatusLabel.Text = "NO NETWORK CONNECTION";
            await Task.Delay(2000);
        }
    }

    async Task AutoLogin()
    {
        Settings.UserAutoLoggedOn = false;
        var auth = ServiceProvider.GetService<AuthenticationViewModel>();
        if (auth == null || auth.IsAuthenticated || !Settings.AutoLogin)
            return;

        var userName = Settings.UserName;
        var password = Settings.Password;
        if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            return;

        StatusLabel.Text = "SIGNING IN";
        await auth.Login(userName, password);
        Settings.UserAutoLoggedOn = auth.IsAuthenticated;
    }
}
