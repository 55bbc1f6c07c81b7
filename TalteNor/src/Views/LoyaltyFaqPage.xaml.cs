/*
 * Sets up a page that turns on iOS safe-area insets and large titles, hides the navigation bar and
 * chooses which NowToolbar options show. Constructor errors are reported through the IDialog
 * service. Appearing is delayed, back presses go through IMobileNavigation, and Dispose detaches
 * the binding, toolbar and content.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

public partial class LoyaltyFaqPage : MyBasePage, IDisposable
{
    public LoyaltyFaqPage()
    {
        try
        {
            InitializeComponent();

            // iOS specific settings
            this.On<iOS>().SetUseSafeArea(true);
            this.On<iOS>().SetLargeTitleDisplay(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode.Always);
            
            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
            
            // Configure toolbar
            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;

            Focus();
        }
        catch (Exception ex)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    protected override async void OnAppearing()
    {
        // Base appearing logic runs only after a 500 ms wait; being async void, callers do not
        // await it.
        await Task.Delay(500);
        base.OnAppearing();
    }

    public void Dispose()
    {
        try
        {
            // Teardown failures are swallowed, so Dispose never throws.
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }

    protected override bool OnBackButtonPressed()
    {
        try
        {
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
            // Returning true, even when navigation throws, marks the back press handled and
            // suppresses the platform's default back action.
            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }
}
