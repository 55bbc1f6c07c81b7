/*
 * Shows the forgot-password form, bound to the AuthenticationViewModel taken from the service
 * provider. The page goes back when the view model raises SendLoginInformationCompleted, when
 * Cancel is tapped, or on the hardware back button. Dispose removes the handler the constructor
 * added.
 */
using TalteNor.Interfaces;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// Sends the login details to the email address given (AuthenticationViewModel's
/// SendLoginInformationCmd, with the user name the login form holds), then goes back.
/// </summary>
public partial class ForgotPasswordPage : ContentPage, IDisposable
{
    AuthenticationViewModel _vm;

    public ForgotPasswordPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<AuthenticationViewModel>();
        _vm.SendLoginInformationCompleted += Vm_SendLoginInformationCompleted;
        BindingContext = _vm;
    }

    private async void Vm_SendLoginInformationCompleted(object sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
    }

    private async void Cancel_Clicked(object sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
    }

    /// <summary>
    /// Returning true marks the back press as handled, so the navigation service does the going
    /// back instead of the platform.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }

    public void Dispose()
    {
        // The null check makes a second Dispose skip the unsubscribe.
        if (_vm != null)
        {
            // Without this, a later completion on the view model would still run this page's
            // handler and navigate back.
            _vm.SendLoginInformationCompleted -= Vm_SendLoginInformationCompleted;
            _vm = null;
        }

        NowToolbar.Dispose();
        BindingContext = null;
    }
}
