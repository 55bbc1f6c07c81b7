using TalteNor.Interfaces;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// Registration (RegistrationViewModel): the view model registers the user and signs them in with
/// the same credentials; once it reports success the page goes back where it came from.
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
