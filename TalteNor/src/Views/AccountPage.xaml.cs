using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// The signed-in user's account (AccountViewModel): the details to save, the password change and
/// the account deletion, which asks for the password in an InputPopupPage. Reached from the
/// settings panel's "EDIT ACCOUNT INFO".
/// </summary>
public partial class AccountPage : ContentPage, IDisposable
{
    AccountViewModel _vm;

    public AccountPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<AccountViewModel>();
        BindingContext = _vm;
    }

    protected override bool OnBackButtonPressed()
    {
        if (_vm != null && !_vm.IsBusy)
            _vm.CancelCmd.Execute(null);
        return true;
    }

    public void Dispose()
    {
        _vm = null;
        NowToolbar.Dispose();
        BindingContext = null;
    }
}
