using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;
using TalteNor.Services.TalteNor.Services;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// Registration (RegistrationViewModel): the view model registers the user and signs them in with
/// the same credentials; once it reports success the page goes back where it came from. A user who
/// is signed in already joins the rewards club here instead, with a birth date, and goes on to the
/// rewards page.
/// </summary>
public partial class LoyaltySignUpPage : ContentPage, IDisposable
{
    RegistrationViewModel _vm;

    public LoyaltySignUpPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<RegistrationViewModel>();
        _vm.OnRegistrationSuccessful += Vm_OnRegistrationSuccessful;
        BindingContext = _vm;

        var joining = ServiceProvider.GetService<AuthenticationViewModel>().IsAuthenticated;
        RegistrationForm.IsVisible = !joining;
        JoinForm.IsVisible = joining;
    }

    /// <summary>
    /// Signs the signed-in user up to the rewards club at the current store, then signs them in to
    /// rewards as a login does for a member, and goes on to the rewards page.
    /// </summary>
    private async void SignUp_Clicked(object sender, EventArgs e)
    {
        if (_vm.IsBusy)
            return;

        try
        {
            _vm.IsBusy = true;
            var user = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;
            var store = ServiceProvider.GetService<OrderViewModel>().CurrentStore?.OutletCode ?? 0;
            var cheetah = ServiceProvider.GetService<CheetahService>();
            var device = DeviceInfo.Current?.Name ?? "";
            var version = AppInfo.Current?.VersionString ?? "";

            var result = await cheetah.RegisterUser(user, BirthDatePicker.Date ?? DateTime.Today, store, device, version, DeviceInfo.Platform == DevicePlatform.iOS);
            if (result.HasError)
                throw result.Error;

            // The server counts the user as a member from now on, as the next login will say.
            user.Loyalty ??= new aspnetMembershipLoyalty();
            user.Loyalty.lAllowLoyalty = true;
            var login = await cheetah.LoginUser(user, store, device, version);
            if (login.HasError)
                throw login.Error;

            _vm.IsBusy = false;
            // The sign-up page leaves the history, so going back from the rewards skips it.
            await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.LoyaltyPage, 1);
        }
        catch (Exception ex)
        {
            _vm.IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Rewards", ex.Message);
        }
    }

    private async void Vm_OnRegistrationSuccessful(object sender, RegistrationEventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
    }

    protected override bool OnBackButtonPressed()
    {
        if (_vm != null && _vm.CancelCmd.CanExecute(null))
            _vm.CancelCmd.Execute(null);
        return true;
    }

    public void Dispose()
    {
        if (_vm != null)
        {
            _vm.OnRegistrationSuccessful -= Vm_OnRegistrationSuccessful;
            _vm = null;
        }

        NowToolbar.Dispose();
        BindingContext = null;
    }
}
