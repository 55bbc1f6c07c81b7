/*
 * Holds the rewards page's event code. The constructor wires tile sizing, scroll tracking and
 * view-model change handlers. The scroll handler keeps the last vertical offset, and OnAppearing
 * uses it to restore position after handling a pending offer. CreateRewardTileTemplate builds item
 * tiles whose width comes from the flex layout and whose presses call ShowRewardCmd.
 */
using CommunityToolkit.Maui.Behaviors;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Controls.LoyaltyControls;
using TalteNor.ViewModel;

namespace TalteNor.Views;
//Rewards All (or) Get more rewards Page

public partial class RewardAllRewardsPage : MyBasePage, IDisposable
{
	public RewardAllRewardsPage()
	{
		InitializeComponent();
		BindingContext = vm;
		Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
		NowToolbar.ShowBackOption = true;
		NowToolbar.ShowLocationOption = false;
		NowToolbar.ShowMenuOption = true;
		NowToolbar.ShowOrderOption = false;
		NowToolbar.ShowRewardOption = false;
		rewardTile.SizeChanged += RewardTile_SizeChanged;
		ScrollContainer.Scrolled += ScrollContainer_Scrolled;
		vm.PropertyChanged += ShowFirstItem;
		// Called directly once so the first item is shown before any property change is raised.
		ShowFirstItem();
	}

	private void ScrollContainer_Scrolled(object? sender, ScrolledEventArgs e)
	{
		scrollY = e.ScrollY; 
	}

	double scrollY;//if user scrolled and see all rewards.
	Offer? offerTemp;
	protected override void OnAppearing()
	{
		base.OnAppearing();
		if(offerTemp is not null)
		{			
			((RewardsViewModel)vm).CheckOffersActiveNowCommand.Execute(offerTemp);
			// Cleared so later appearances do not re-run the command for the same offer.
			offerTemp = null;
			ScrollContainer.ScrollToAsync(0,scrollY, false);
		}
	}

	/// <summary>
	/// Keeps each tile square: a width of 180 sets HeightRequest to 180.
	/// </summary>
	private void RewardTile_SizeChanged(object? sender, EventArgs e)
	{
		((RewardTile)sender!).HeightRequest = ((RewardTile)sender).Width;
	}

	private DataTemplate CreateRewardTileTemplate()
	{
		return new DataTemplate(() =>
		{
			var tile = new RewardTile();
			tile.SetBinding(RewardTile.ItemProperty, new Binding("."));
			tile.VerticalOptions = LayoutOptions.Start;

			// Page resources are checked first, then the application's. If neither has the
			// converter, the binding uses the raw width.
			Resources.TryGetValue("GetWidthByNoOfColumnsConverter", out var widthConverter);
			if (widthConverter is null)
				Application.Current?.Resources.TryGetValue("GetWidthByNoOfColumnsConverter", out widthConverter);
			tile.SetBinding(VisualElement.WidthRequestProperty,
				new Binding("Width", converter: widthConverter as IValueConverter, converterParameter: "2", source: flexLayout));

			var itemPressedBehavior = new EventToCommandBehavior
			{
				EventName = "ItemPressed"
			};
			// The binding goes through ScrollContainer's BindingContext to reach the command,
			// because a tile's own BindingContext is its item.
			itemPressedBehavior.SetBinding(EventToCommandBehavior.CommandProperty,
				new Binding("BindingContext.ShowRewardCmd", source: ScrollContainer));
			itemPressedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty,
				new Binding("Item", source: tile));
			tile.Behaviors.Add(itemPressedBehavior);

			return tile;
		});
	}
}
