/*
 * Shows up to two rewards, two offers and two quests from a RewardsViewModel taken from the
 * service provider, exposed as bindable properties on the page that the holder grids bind to. The
 * constructor hooks the view model's PropertyChanged to SetupItems, so a change to Offers, Rewards
 * or Challenges refills the six slots and the three visibility flags. OnAppearing refills them
 * too, after a half-second wait. Item taps forward to the view model's show commands, while the
 * scan, order and completed-quests handlers send a messenger message or navigate. Dispose unhooks
 * the handler and drops bindings and content.
 */
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using NavigationPage = Microsoft.Maui.Controls.NavigationPage;
using Newtonsoft.Json;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Controls.LoyaltyControls;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using System.ComponentModel;

namespace TalteNor.Views;

public partial class RewardsMainPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Stays null if construction throws before the service lookup; SetupItems does nothing while
    /// it is null.
    /// </summary>
    RewardsViewModel ViewModel = null;

    /// <summary>
    /// All three flags default to false, so every section starts hidden until SetupItems finds
    /// data.
    /// </summary>
    public static readonly BindableProperty IsRewardsVisableProperty =
        BindableProperty.Create(nameof(IsRewardsVisable), typeof(bool), typeof(RewardsMainPage), false);

    public static readonly BindableProperty IsOffersVisableProperty =
        BindableProperty.Create(nameof(IsOffersVisable), typeof(bool), typeof(RewardsMainPage), false);

    public static readonly BindableProperty IsQuestsVisableProperty =
        BindableProperty.Create(nameof(IsQuestsVisable), typeof(bool), typeof(RewardsMainPage), false);

    /// <summary>
    /// The slot properties default to null; the holder grids bind to these on the page rather than
    /// to the view model's lists.
    /// </summary>
    public static readonly BindableProperty Reward1Property =
        BindableProperty.Create(nameof(Reward1), typeof(Offer), typeof(RewardsMainPage), null);

    public static readonly BindableProperty Reward2Property =
        BindableProperty.Create(nameof(Reward2), typeof(Offer), typeof(RewardsMainPage), null);

    public static readonly BindableProperty Offer1Property =
        BindableProperty.Create(nameof(Offer1), typeof(Offer), typeof(RewardsMainPage), null);

    public static readonly BindableProperty Offer2Property =
        BindableProperty.Create(nameof(Offer2), typeof(Offer), typeof(RewardsMainPage), null);

    public static readonly BindableProperty Quest1Property =
        BindableProperty.Create(nameof(Quest1), typeof(Challenge), typeof(RewardsMainPage), null);

    public static readonly BindableProperty Quest2Property =
        BindableProperty.Create(nameof(Quest2), typeof(Challenge), typeof(RewardsMainPage), null);

    public RewardsMainPage()
    {
        try
        {
            InitializeComponent();

            // The safe area keeps content clear of the iOS notch and home indicator; the
            // navigation bar is hidden because NowToolbar supplies the back and menu options
            // instead.
            On<iOS>().SetUseSafeArea(true);
            Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetLargeTitleDisplay(On<iOS>(), LargeTitleDisplayMode.Always);
            NavigationPage.SetHasNavigationBar(this, false);

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;

            // The handler is attached before any grid binds, so list changes arriving from here on
            // reach SetupItems.
            ViewModel = ServiceProvider.GetService<RewardsViewModel>();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ScrollContainer.BindingContext = ViewModel;

            // Holder grids and their empty variants bind to the page so they resolve the slot and
            // visibility properties, while the busy and loading grids bind to the view model's own
            // state.
            gridRewardHolder.BindingContext = this;
            gridRewardHolderEmpty.BindingContext = this;
            gridQuestHolder.BindingContext = this;
            gridQuestHolderEmpty.BindingContext = this;
            gridOffersHolder.BindingContext = this;
            gridOffersHolderEmpty.BindingContext = this;
            gridBusy.BindingContext = ViewModel;
            gridRewardsLoading.BindingContext = ViewModel;

            Focus();
        }
        catch(Exception ex)
        {
            // Any exception in setup, including XAML inflation, ends in an error dialog and leaves
            // the page only partly wired.
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }
    #region ViewModel

    void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these three list names trigger a refill; every other view model property change is
        // ignored here.
        if(e.PropertyName == nameof(ViewModel.Offers) || e.PropertyName == nameof(ViewModel.Rewards) || e.PropertyName == nameof(ViewModel.Challenges))
        {
            SetupItems();
        }
    }

    #endregion

    #region Bindable Properties
    public bool IsRewardsVisable
    {
        get { return (bool)GetValue(IsRewardsVisableProperty); }
        set { SetValue(IsRewardsVisableProperty, value); }
    }

    public bool IsOffersVisable
    {
        get { return (bool)GetValue(IsOffersVisableProperty); }
        set { SetValue(IsOffersVisableProperty, value); }
    }

    public bool IsQuestsVisable
    {
        get { return (bool)GetValue(IsQuestsVisableProperty); }
        set { SetValue(IsQuestsVisableProperty, value); }
    }

    public Offer Reward1
    {
        get { return (Offer)GetValue(Reward1Property); }
        set { SetValue(Reward1Property, value); }
    }

    public Offer Reward2
    {
        get { return (Offer)GetValue(Reward2Property); }
        set { SetValue(Reward2Property, value); }
    }

    public Offer Offer1
    {
        get { return (Offer)GetValue(Offer1Property); }
        set { SetValue(Offer1Property, value); }
    }
    public Offer Offer2
    {
        get { return (Offer)GetValue(Offer2Property); }
        set { SetValue(Offer2Property, value); }
    }
    public Challenge Quest1
    {
        get { return (Challenge)GetValue(Quest1Property); }
        set { SetValue(Quest1Property, value); }
    }
    public Challenge Quest2
    {
        get { return (Challenge)GetValue(Quest2Property); }
        set { SetValue(Quest2Property, value); }
    }
    #endregion

    #region Dispose
    public void Dispose()
    {
        try
        {
            // Removing the handler first stops the view model from calling SetupItems on this page
            // once its content is cleared; exceptions during teardown are discarded.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            this.BindingContext = null;
            NowToolbar.Dispose();
            this.Content = null;
        }
        catch (Exception) { }
    }
    #endregion

    #region Events
    /// <summary>
    /// Both branches return true, which marks the back press as handled so the platform's default
    /// back action does not run; the null-conditional call skips navigation if no IMobileNavigation
    /// is registered.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            ServiceProvider.GetService<IMobileNavigation>()?.GoBack();
            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }

    /// <summary>
    /// Refilling here picks up data the view model already holds even when no PropertyChanged was
    /// raised since the page was last shown.
    /// </summary>
    protected override async void OnAppearing()
    {
        await Task.Delay(500);
        SetupItems();
    }
    #endregion

    /// <summary>
    /// Rewards and offers fill their two slots in list order, while quests are first ordered by
    /// SortOrder and then Rank; for quests with (SortOrder, Rank) of (2,1), (1,5) and (1,3), Quest1
    /// gets (1,3) and Quest2 gets (1,5).
    /// </summary>
    void SetupItems()
    {
        if (ViewModel != null)
        {
            // Slots are only assigned when the list has items; an emptied list clears the previous
            // Reward1/Offer1/Quest1, so the sections hide again.
            if (ViewModel.Rewards.Any())
            {
                Reward1 = ViewModel.Rewards.FirstOrDefault();
            }
            else
            {
                Reward1 = null;
            }

            // Count > 1 guards the second slot; with one reward or none, Reward2 is cleared.
            if (ViewModel.Rewards.Any() && ViewModel.Rewards.Count > 1)
            {
                Reward2 = ViewModel.Rewards.Skip(1)?.FirstOrDefault();
            }
            else
            {
                Reward2 = null;
            }

            if (ViewModel.Offers.Any())
            {
                Offer1 = ViewModel.Offers.FirstOrDefault();
            }
            else
            {
                Offer1 = null;
            }

            if (ViewModel.Offers.Any() && ViewModel.Offers.Count > 1)
            {
                Offer2 = ViewModel.Offers.Skip(1)?.FirstOrDefault();
            }
            else
            {
                Offer2 = null;
            }

            if (ViewModel.Challenges.Any())
            {
                Quest1 = ViewModel.Challenges.OrderBy(q => q.SortOrder).ThenBy(q => q.Rank).FirstOrDefault();
            }
            else
            {
                Quest1 = null;
            }

            if (ViewModel.Challenges.Any() && ViewModel.Challenges.Count > 1)
            {
                // The same ordering is applied again before skipping one, so Quest2 is always the
                // item right after Quest1 in that order.
                Quest2 = ViewModel.Challenges.OrderBy(q => q.SortOrder).ThenBy(q => q.Rank).Skip(1)?.FirstOrDefault();
            }
            else
            {
                Quest2 = null;
            }

            // A section is shown when either of its two slots is filled, which after the steps
            // above means its list has at least one item.
            IsRewardsVisable = (Reward1 != null || Reward2 != null);
            IsOffersVisable = Offer1 != null || Offer2 != null;
            IsQuestsVisable = Quest1 != null || Quest2 != null;
        }
    }

    private void ScanId_Clicked(object? sender, EventArgs e)
    {
        // Sends a popout menu request for the Loyalty page through the weak-reference messenger to
        // whatever recipient is registered for PopoutMenuMessage.
        WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Loyalty, true, true)));
    }

    private async void Order_Clicked(object? sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage);
    }

    /// <summary>
    /// The item handlers await the view model's commands, passing the tapped Challenge or Offer
    /// straight through; as async void handlers, an exception from a command is not caught here.
    /// </summary>
    private async void Quest_ItemPressed(object? sender, Challenge e)
    {
        await ViewModel.ShowQuestCmd.ExecuteAsync(e);
    }

    private async void Offer_ItemPressed(object? sender, Offer e)
    {
        await ViewModel.ShowOfferCmd.ExecuteAsync(e);
    }

    private async void Reward_ItemPressed(object? sender, Offer e)
    {
        await ViewModel.ShowRewardCmd.ExecuteAsync(e);
    }

    /// <summary>
    /// Opens the page listing all quests through the same navigation service the order button uses.
    /// </summary>
    private async void GoToCompletedQuests_Tapped(object sender, TappedEventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.RewardAllQuestsPage);
    }
}
