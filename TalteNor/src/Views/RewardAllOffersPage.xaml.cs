/*
 * Shows the signed-in user's reward offers, with the shared RewardsViewModel as the binding
 * context. A MOBILE / IN-STORE selector switches between two offer lists, and a top tile shows the
 * first offer of the chosen tab. ShowFirstItem sets the view model's Item both when Offers changes
 * and when the tab changes. A translucent overlay bound to IsRewardsLoading covers the page while
 * the offers load.
 */
using System.ComponentModel;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Controls;
using TalteNor.Controls.LoyaltyControls;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using Microsoft.Maui.Layouts;

using Mopups.Services;

namespace TalteNor.Views;

public partial class RewardAllOffersPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Resolved from the app's services when the field initializes, before the constructor body
    /// runs.
    /// </summary>
    RewardsViewModel rewardsViewModel = ServiceProvider.GetService<RewardsViewModel>();

    ScrollView ScrollContainer;
    RewardTile ctrlFirstItem;
    SelectionMenu ctrlSelection;
    FlexLayout flexLayout;
    FlexLayout flexLayout2;
    TalteNorToolbar NowToolbar;
    Grid gridRewardsLoading;

    public RewardAllOffersPage()
	{
		// This builds the controls, so it must run before the toolbar settings and ShowFirstItem,
		// which use NowToolbar and ctrlSelection.
		InitializeComponent();
		BindingContext = rewardsViewModel;
		Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
		NowToolbar.ShowBackOption = true;
		NowToolbar.ShowLocationOption = false;
		NowToolbar.ShowMenuOption = true;
		NowToolbar.ShowOrderOption = false;
		NowToolbar.ShowRewardOption = false;
		rewardsViewModel.PropertyChanged += ShowFirstItem;
		// With no event arguments e is null, so the top tile is filled now instead of waiting for
		// an Offers change.
		ShowFirstItem();
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }

    /// <summary>
    /// The top tile shows the first offer of the selected tab, which RewardOfferConverter leaves out
    /// of the tab's list; none when the tab has no offer.
    /// </summary>
    void ShowFirstItem(object sender = null, PropertyChangedEventArgs e = null)
    {
        if (e == null || e.PropertyName == nameof(RewardsViewModel.Offers))
            rewardsViewModel.Item = rewardsViewModel.Offers?.FirstOrDefault(ctrlSelection.Option1Selected ? LoyaltyExtensions.IsMobile : LoyaltyExtensions.IsAtCastle);
    }

    public void Dispose()
    {
        // Detaches the handlers attached in the constructor and InitializeComponent, so view model
        // and selector events no longer reach this page.
        rewardsViewModel.PropertyChanged -= ShowFirstItem;
        ctrlSelection.SelectedIndexChanged -= ctrlSelection_SelectedIndexChanged;
        BindingContext = null;
        NowToolbar.Dispose();
        Content = null;
    }

    /// <summary>
    /// Builds the page in code and lays the loading overlay over the main grid in one
    /// AbsoluteLayout.
    /// </summary>
    void InitializeComponent()
    {
        var nullVisibilityConverter = new NullVisibilityConverter();
        var boolConverter = new BoolConverter();
        var rewardOfferConverter = new RewardOfferConverter();
        var collectionCountVisability = new CollectionCountVisability();

        Resources = new ResourceDictionary
        {
            { "NullVisibilityConverter", nullVisibilityConverter },
            { "GetWidthByNoOfColumnsConverter", new GetWidthByNoOfColumnsConverter() },
            { "BoolConverter", boolConverter },
            { "RewardOfferConverter", rewardOfferConverter },
            { "CollectionCountVisability", collectionCountVisability }
        };

        BackgroundColor = Colors.White;
        FlowDirection = FlowDirection.LeftToRight;
        Padding = new OnPlatform<Thickness>
        {
            Platforms =
            {
                new On { Platform = new List<string> { "iOS" }, Value = new Thickness(0, 0, 0, 0) },
                new On { Platform = new List<string> { "Android" }, Value = new Thickness(0, 0, 0, 0) }
            }
        };

        var mainGrid = new Grid
        {
            Padding = new Thickness(10, 0, 10, 20),
            ColumnSpacing = 0,
            RowSpacing = 0,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        AbsoluteLayout.SetLayoutBounds(mainGrid, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(mainGrid, AbsoluteLayoutFlags.All);

        var exclusiveOffersLabel = new NarrowUltraLabel
        {
            FontSize = Device.GetNamedSize(NamedSize.Title, typeof(NarrowUltraLabel)),
            HorizontalOptions = LayoutOptions.Center,
            Style = (Style)Application.Current.Resources["LargeLabelSecondary"],
            Text = "EXCLUSIVE OFFERS"
        };
        Grid.SetRow(exclusiveOffersLabel, 2);
        mainGrid.Children.Add(exclusiveOffersLabel);

        ScrollContainer = new ScrollView
        {
            Margin = new Thickness(0, 10, 0, 0),
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        ScrollContainer.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.IsClippedToBoundsProperty, true);
        Grid.SetRow(ScrollContainer, 4);

        var scrollContent = new VerticalStackLayout();

        var offersStack = new StackLayout { Orientation = StackOrientation.Vertical };
        offersStack.SetBinding(IsVisibleProperty, new Binding("Offers", converter: collectionCountVisability));

        ctrlFirstItem = new RewardTile();
        Grid.SetRow(ctrlFirstItem, 1);
        ctrlFirstItem.SetBinding(IsVisibleProperty, new Binding("Item", converter: nullVisibilityConverter));
        ctrlFirstItem.SetBinding(RewardTile.ItemProperty, new Binding("Item"));
        var showOfferBehavior = new EventToCommandBehavior { EventName = "ItemPressed" };
        showOfferBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.ShowOfferCmd", source: ScrollContainer));
        showOfferBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding("Item", source: ctrlFirstItem));
        ctrlFirstItem.Behaviors.Add(showOfferBehavior);
        offersStack.Children.Add(ctrlFirstItem);

        ctrlSelection = new SelectionMenu();
        Grid.SetRow(ctrlSelection, 3);
        ctrlSelection.SetValue(SelectionMenu.Option1Property, "MOBILE");
        ctrlSelection.SetValue(SelectionMenu.Option2Property, "IN-STORE");
        ctrlSelection.SelectedIndexChanged += ctrlSelection_SelectedIndexChanged;
        offersStack.Children.Add(ctrlSelection);

        var offerLists = new VerticalStackLayout();

        flexLayout = new FlexLayout
        {
            Direction = FlexDirection.Column,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            JustifyContent = FlexJustify.SpaceAround,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Wrap = FlexWrap.Wrap
        };
        flexLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Offers", converter: rewardOfferConverter, converterParameter: "0"));
        flexLayout.SetBinding(IsVisibleProperty, new Binding("Option1Selected", source: ctrlSelection));
        BindableLayout.SetItemTemplate(flexLayout, CreateOfferTileTemplate());
        offerLists.Children.Add(flexLayout);

        flexLayout2 = new FlexLayout
        {
            Direction = FlexDirection.Column,
            JustifyContent = FlexJustify.SpaceAround,
            Wrap = FlexWrap.Wrap
        };
        flexLayout2.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Offers", converter: rewardOfferConverter, converterParameter: "1"));
        flexLayout2.SetBinding(IsVisibleProperty, new Binding("Option1Selected", converter: boolConverter, converterParameter: "!", source: ctrlSelection));
        BindableLayout.SetItemTemplate(flexLayout2, new DataTemplate(LoadInStoreOfferTemplate));
        offerLists.Children.Add(flexLayout2);

        offersStack.Children.Add(offerLists);
        scrollContent.Children.Add(offersStack);

        var noOffersStack = new VerticalStackLayout { Margin = new Thickness(0, 20, 0, 0) };
        noOffersStack.SetBinding(IsVisibleProperty, new Binding("Offers", converter: collectionCountVisability, converterParameter: "!"));
        var noOffersLabel = new BrandonLabel
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)Application.Current.Resources["MediumLabelBlack"],
            FormattedText = new FormattedString
            {
                Spans = { new Span { Text = "You have no offers to redeem right now. " } }
            }
        };
        noOffersStack.Children.Add(noOffersLabel);
        scrollContent.Children.Add(noOffersStack);

        ScrollContainer.Content = scrollContent;
        mainGrid.Children.Add(ScrollContainer);

        NowToolbar = new TalteNorToolbar();
        var toolbarStack = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(toolbarStack, 0);
        toolbarStack.Children.Add(NowToolbar);
        mainGrid.Children.Add(toolbarStack);

        gridRewardsLoading = new Grid
        {
            BackgroundColor = Colors.White,
            Opacity = 0.8
        };
        AbsoluteLayout.SetLayoutBounds(gridRewardsLoading, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(gridRewardsLoading, AbsoluteLayoutFlags.All);
        gridRewardsLoading.SetBinding(IsVisibleProperty, new Binding("IsRewardsLoading"));
        var loadingLabel = new BrandonLabel
        {
            Margin = new Thickness(30, 0, 30, 20),
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)Application.Current.Resources["LargeLabelSecondary"],
            Text = "Offers And Rewards Loading. Please Wait...",
            VerticalOptions = LayoutOptions.Center
        };
        gridRewardsLoading.Children.Add(loadingLabel);

        var rootLayout = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        rootLayout.Children.Add(mainGrid);
        rootLayout.Children.Add(gridRewardsLoading);

        Content = rootLayout;
    }

    void ctrlSelection_SelectedIndexChanged(object sender, int e)
    {
        // Sets visibility directly in addition to the Option1Selected bindings on both lists, so
        // exactly one list shows after each switch; a direct set replaces a one-way binding,
        // leaving only this handler in control.
        flexLayout.IsVisible = (ctrlSelection.Option1Selected == true);
        flexLayout2.IsVisible = (ctrlSelection.Option1Selected == false);
        // Offers has not changed here, so the PropertyChanged path would not refresh the top tile
        // for the new tab.
        ShowFirstItem();
    }
}
