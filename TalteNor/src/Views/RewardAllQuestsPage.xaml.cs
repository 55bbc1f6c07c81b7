using TalteNor.Interfaces;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// All quests of RewardsViewModel: its challenge categories with their challenges, then the
/// completed ones; a tap runs ShowQuestCmd, which opens the quest page.
/// </summary>
public partial class RewardAllQuestsPage : ContentPage, IDisposable
{
    public RewardAllQuestsPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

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
