/*
 * Builds the rewards page in code: a top tile for one reward, a two-option menu that switches
 * between two wrapping lists of reward tiles, a no-rewards message that links to quests, and a
 * loading overlay. All bindings read the RewardsViewModel, whose Rewards list feeds both lists
 * through RewardOfferConverter with parameter "0" or "1". ShowFirstItem keeps vm.Item in step with
 * the selected tab. Dispose undoes the subscriptions made in the constructor and
 * InitializeComponent.
 */
using System.ComponentModel;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Layouts;
using TalteNor.Controls;
using TalteNor.Controls.LoyaltyControls;
using TalteNor.ViewModel;

namespace TalteNor.Views;

public partial class RewardAllRewardsPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so vm is already set when the
    /// constructor assigns it as BindingContext.
    /// </summary>
    private readonly RewardsViewModel vm = ServiceProvider.GetService<RewardsViewModel>();
    private ScrollView ScrollContainer;
    private RewardTile ctrlFirstItem;
    private SelectionMenu ctrlSelection;
    private FlexLayout flexLayout;
    private FlexLayout flexLayout2;
    private TalteNorToolbar NowToolbar;
    /// <summary>
    /// Declared after mainGrid, so the loading overlay is drawn over the whole page and covers
    /// every row while IsRewardsLoading is true.
    /// </summary>
    private Grid gridRewardsLoading;

    /// <summary>
    /// The first reward's tile, kept square by RewardTile_SizeChanged.
    /// </summary>
    private RewardTile rewardTile => ctrlFirstItem;

    public void Dispose()
    {
        // Unhooks every handler attached at construction, before the content is dropped.
        vm.PropertyChanged -= ShowFirstItem;
        rewardTile.SizeChanged -= RewardTile_SizeChanged;
        ScrollContainer.Scrolled -= ScrollContainer_Scrolled;
        ctrlSelection.SelectedIndexChanged -= ctrlSelection_SelectedIndexChanged;
        BindingContext = null;
        NowToolbar.Dispose();
        Content = null;
    }

    /// <summary>
    /// Shows the mobile rewards for the first option and the in-store rewards for the second.
    /// </summary>
    private void ctrlSelection_SelectedIndexChanged(object sender, int e)
    {
        // The two lists always get opposite values, so only one tab's rewards show.
        flexLayout.IsVisible = ctrlSelection.Option1Selected;
        flexLayout2.IsVisible = !ctrlSelection.Option1Selected;
        ShowFirstItem();
    }

    /// <summary>
    /// The top tile shows the first reward of the selected tab, which RewardOfferConverter leaves out
    /// of the tab's list; none when the tab has no reward.
    /// </summary>
    private void ShowFirstItem(object sender = null, PropertyChangedEventArgs e = null)
    {
        // A null e means a direct call, such as from the constructor or a tab change. Otherwise
        // only a Rewards replacement counts. For example, with option 1 selected, the first reward
        // that IsMobile accepts becomes Item.
        if (e == null || e.PropertyName == nameof(RewardsViewModel.Rewards))
            vm.Item = vm.Rewards?.FirstOrDefault(ctrlSelection.Option1Selected ? LoyaltyExtensions.IsMobile : LoyaltyExtensions.IsAtCastle);
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<Interfaces.IMobileNavigation>().GoBack();
        return true;
    }

    private async void GoToCompletedQuests_Tapped(object sender, TappedEventArgs e)
    {
        await ServiceProvider.GetService<Interfaces.IMobileNavigation>().NavigateTo(Interfaces.MobilePage.RewardAllQuestsPage);
    }

    /// <summary>
    /// Returns null when no app is running or the key is missing.
    /// </summary>
    private static object FindAppResource(string key)
    {
        // TryGetValue is used so that a missing key yields null and no exception is thrown.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
            return value;
        return null;
    }

    /// <summary>
    /// ScrollContainer is created before ctrlFirstItem, because the tile's behavior uses it as a
    /// binding source. ctrlSelection likewise exists before both lists bind to its Option1Selected.
    /// </summary>
    private void InitializeComponent()
    {
        var nullVisibilityConverter = new NullVisibilityConverter();
        var getWidthByNoOfColumnsConverter = new GetWidthByNoOfColumnsConverter();
        var boolConverter = new BoolConverter();
        var rewardOfferConverter = new RewardOfferConverter();
        var collectionCountVisability = new CollectionCountVisability();

        Resources = new ResourceDictionary
        {
            { "NullVisibilityConverter", nullVisibilityConverter },
            { "GetWidthByNoOfColumnsConverter", getWidthByNoOfColumnsConverter },
            { "BoolConverter", boolConverter },
            { "RewardOfferConverter", rewardOfferConverter },
            { "CollectionCountVisability", collectionCountVisability }
        };

        BackgroundColor = Colors.White;
        FlowDirection = FlowDirection.LeftToRight;
        Padding = new Thickness(0, 0, 0, 0);

        var rootLayout = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var mainGrid = new Grid
        {
            Padding = new Thickness(0),
            ColumnSpacing = 0,
            RowSpacing = 0
        };
        AbsoluteLayout.SetLayoutBounds(mainGrid, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(mainGrid, AbsoluteLayoutFlags.All);
        mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

        var titleLabel = new NarrowUltraLabel
        {
            Margin = new Thickness(0, 0, 0, 0),
            HorizontalOptions = LayoutOptions.Center,
            Style = (Style)FindAppResource("LargeLabelSecondary"),
            Text = "MY REWARDS"
        };
        titleLabel.FontSize = Device.GetNamedSize(NamedSize.Title, titleLabel.GetType());
        Grid.SetRow(titleLabel, 2);
        mainGrid.Children.Add(titleLabel);

        ScrollContainer = new ScrollView
        {
            Margin = new Thickness(10, 0, 10, 0),
            IsClippedToBounds = true,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        Grid.SetRow(ScrollContainer, 4);

        var scrollContent = new VerticalStackLayout();

        var rewardsStack = new VerticalStackLayout();
        rewardsStack.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Rewards", converter: collectionCountVisability));

        ctrlFirstItem = new RewardTile();
        Grid.SetRow(ctrlFirstItem, 1);
        ctrlFirstItem.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Item", converter: nullVisibilityConverter));
        ctrlFirstItem.SetBinding(RewardTile.ItemProperty, new Binding("Item"));
        var showRewardBehavior = new EventToCommandBehavior();
        showRewardBehavior.SetBinding(EventToCommandBehavior.CommandProperty,
            new Binding("BindingContext.ShowRewardCmd", source: ScrollContainer));
        showRewardBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty,
            new Binding("Item", source: ctrlFirstItem));
        showRewardBehavior.EventName = "ItemPressed";
        ctrlFirstItem.Behaviors.Add(showRewardBehavior);
        rewardsStack.Children.Add(ctrlFirstItem);

        ctrlSelection = new SelectionMenu();
        Grid.SetRow(ctrlSelection, 3);
        ctrlSelection.SetValue(SelectionMenu.Option1Property, "MOBILE");
        ctrlSelection.SetValue(SelectionMenu.Option2Property, "IN-STORE");
        ctrlSelection.SelectedIndexChanged += ctrlSelection_SelectedIndexChanged;
        rewardsStack.Children.Add(ctrlSelection);

        flexLayout = new FlexLayout
        {
            Direction = FlexDirection.Row,
            JustifyContent = FlexJustify.SpaceAround,
            Wrap = FlexWrap.Wrap
        };
        flexLayout.SetBinding(BindableLayout.ItemsSourceProperty,
            new Binding("Rewards", converter: rewardOfferConverter, converterParameter: "0"));
        flexLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Option1Selected", source: ctrlSelection));
        BindableLayout.SetItemTemplate(flexLayout, CreateRewardTileTemplate());
        rewardsStack.Children.Add(flexLayout);

        flexLayout2 = new FlexLayout
        {
            Direction = FlexDirection.Row,
            JustifyContent = FlexJustify.SpaceAround,
            Wrap = FlexWrap.Wrap
        };
        flexLayout2.SetBinding(BindableLayout.ItemsSourceProperty,
            new Binding("Rewards", converter: rewardOfferConverter, converterParameter: "1"));
        flexLayout2.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Option1Selected", converter: boolConverter, converterParameter: "!", source: ctrlSelection));
        BindableLayout.SetItemTemplate(flexLayout2, new DataTemplate(LoadInStoreRewardTemplate));
        rewardsStack.Children.Add(flexLayout2);

        scrollContent.Children.Add(rewardsStack);

        var noRewardsStack = new VerticalStackLayout
        {
            Margin = new Thickness(0, 20, 0, 0)
        };
        noRewardsStack.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Rewards", converter: collectionCountVisability, converterParameter: "!"));

        var noRewardsLabel = new BrandonLabel
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)FindAppResource("MediumLabelBlack")
        };
        var noRewardsText = new FormattedString();
        noRewardsText.Spans.Add(new Span { Text = "You have no rewards to redeem right now. " });
        var questsSpan = new Span
        {
            FontAttributes = FontAttributes.Bold,
            Text = "Complete Quests ",
            TextColor = (Color)FindAppResource("PrimaryColor")
        };
        var questsTap = new TapGestureRecognizer();
        questsTap.Tapped += GoToCompletedQuests_Tapped;
        questsSpan.GestureRecognizers.Add(questsTap);
        noRewardsText.Spans.Add(questsSpan);
        noRewardsText.Spans.Add(new Span { Text = "to earn rewards " });
        noRewardsLabel.FormattedText = noRewardsText;
        noRewardsStack.Children.Add(noRewardsLabel);

        scrollContent.Children.Add(noRewardsStack);
        ScrollContainer.Content = scrollContent;
        mainGrid.Children.Add(ScrollContainer);

        var toolbarStack = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(toolbarStack, 0);
        NowToolbar = new TalteNorToolbar();
        toolbarStack.Children.Add(NowToolbar);
        mainGrid.Children.Add(toolbarStack);

        rootLayout.Children.Add(mainGrid);

        gridRewardsLoading = new Grid
        {
            BackgroundColor = Colors.White,
            Opacity = 0.8
        };
        AbsoluteLayout.SetLayoutBounds(gridRewardsLoading, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(gridRewardsLoading, AbsoluteLayoutFlags.All);
        gridRewardsLoading.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRewardsLoading"));

        var loadingLabel = new BrandonLabel
        {
            Margin = new Thickness(30, 0, 30, 20),
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)FindAppResource("LargeLabelSecondary"),
            Text = "Offers And Rewards Loading. Please Wait...",
            VerticalOptions = LayoutOptions.Center
        };
        gridRewardsLoading.Children.Add(loadingLabel);

        rootLayout.Children.Add(gridRewardsLoading);

        Content = rootLayout;
    }
}
