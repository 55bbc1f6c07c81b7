/*
 * The page binds to the RewardsViewModel that the service provider returns and keeps only the back
 * and menu toolbar icons. Back goes through the navigation service.
 */
using TalteNor.Interfaces;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// One quest: RewardsViewModel.SelectedChallenge, which ShowQuestCmd sets before it navigates here.
/// </summary>
public partial class QuestsPage : ContentPage, IDisposable
{
    public QuestsPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        // No field keeps the view model; it is reachable only through BindingContext, which
        // Dispose clears.
        BindingContext = ServiceProvider.GetService<RewardsViewModel>();
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }

    public void Dispose()
    {
        NowToolbar.Dispose();
        BindingContext = null;
    }
}
