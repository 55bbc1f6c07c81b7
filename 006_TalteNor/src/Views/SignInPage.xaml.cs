using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// Sign-in bound to the shared AuthenticationViewModel, like the login page, but with no page to
/// go on to: once the user is signed in it goes back where it came from.
/// </summary>
public partial class SignInPage : ContentPage, IDisposable
{
    AuthenticationViewModel _vm;
    bool _leaving;

    public SignInPage()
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

    async Task GoOn()
    {
        if (_leaving)
            return;

        _leaving = true;
        try
        {
            await ServiceProvider.GetService<IMobileNavigation>().GoBack();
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
