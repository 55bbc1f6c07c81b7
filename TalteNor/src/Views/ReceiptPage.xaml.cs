using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// The receipt of the order just placed, set up by ReceiptViewModel.SetupViewModel before the
/// checkout navigates here; FinishCmd clears the order and goes home.
/// </summary>
public partial class ReceiptPage : MyBasePage, IDisposable
{
    private ReceiptViewModel _vm;

    public ReceiptPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        // The order is closed: there is no way back to its checkout, nor a sack to open.
        NowToolbar.ShowBackOption = false;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<ReceiptViewModel>();
        BindingContext = _vm;
    }

    /// <summary>
    /// Back finishes, as the FINISH button does, instead of returning to the checkout.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (_vm != null && _vm.FinishCmd.CanExecute(null))
        {
            _vm.FinishCmd.Execute(null);
        }

        return true;
    }

    public void Dispose()
    {
        try
        {
            _vm = null;
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }
}
