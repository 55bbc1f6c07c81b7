using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// The login a screen asks for when it needs a signed-in user (home tiles, rewards sign-up),
/// bound to the shared AuthenticationViewModel. Once the user is signed in it goes on to
/// App.AfterLoginGoToPage in its own place, or back where it came from when none was set; coming
/// back to it signed in (after registering) goes on the same way.
/// </summary>
public partial class LoginPage : ContentPage, IDisposable
{
    AuthenticationViewModel _vm;
    bool _leaving;

    public LoginPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<AuthenticationViewModel>();
        _vm.AuthenticationChanged += Vm_AuthenticationChanged;
        BindingContext = _vm;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (_vm != null && _vm.IsAuthenticated)
            await GoOn();
    }

    private async void Vm_AuthenticationChanged(object sender, AuthenticatedEventArgs e)
    {
        if (e.IsAuthenticated)
            await GoOn();
    }

    /// <summary>Whether a signed-in user goes on to App.AfterLoginGoToPage (SignInPage goes back instead).</summary>
    protected virtual bool GoesOn => true;

    async Task GoOn()
    {
        if (_leaving)
            return;

        _leaving = true;
        try
        {
            var page = MobilePage.NONE;
            if (GoesOn)
            {
                page = App.AfterLoginGoToPage;
                App.AfterLoginGoToPage = MobilePage.NONE;
            }
            var nav = ServiceProvider.GetService<IMobileNavigation>();
            if (page == MobilePage.NONE)
                await nav.GoBack();
            else
                // The login page leaves the history, so going back from there skips it.
                await nav.NavigateTo(page, 1);
        }
        catch (Exception ex)
        {
            _leaving = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    private async void ForgotPassword_Clicked(object sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ForgotPasswordPage);
    }

    private async void Register_Clicked(object sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.LoyaltySignUpPage);
    }

    protected override bool OnBackButtonPressed()
    {
        _vm?.CancelCmd.Execute(null);
        return true;
    }

    public void Dispose()
    {
        if (_vm != null)
        {
            _vm.AuthenticationChanged -= Vm_AuthenticationChanged;
            _vm = null;
        }

        NowToolbar.Dispose();
        BindingContext = null;
    }
}
