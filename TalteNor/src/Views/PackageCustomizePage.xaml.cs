/*
 * The page binds to the ComboViewModel that the service provider returns, hides the navigation
 * bar, uses the iOS safe area and shows only some toolbar icons. Back goes through the navigation
 * service. Dispose drops the view model, the toolbar and the content.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// The items chosen in a package group (ComboViewModel.SelectedPackageInfo, after ContinueCmd), each
/// customised in a PackageCustomizeControl; UpdateCmd returns to the package.
/// </summary>
public partial class PackageCustomizePage : MyBasePage, IDisposable
{
    private ComboViewModel _vm;

    public PackageCustomizePage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<ComboViewModel>();
        BindingContext = _vm;
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        // Returning true marks the back press as handled, so only the navigation service's GoBack
        // changes the stack.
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
