/*
 * Builds one in-store reward tile per item: the tile shows its bound reward, sizes its width from
 * flexLayout2's width through a converter, and turns its ItemPressed event into the page's
 * ShowRewardCmd with that reward as parameter.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using TalteNor.Controls.LoyaltyControls;

namespace TalteNor.Views
{
	public partial class RewardAllRewardsPage : MyBasePage, System.IDisposable
	{
		/// <summary>
		/// The item template of flexLayout2 (the in-store rewards): one tile per reward.
		/// </summary>
		private object LoadInStoreRewardTemplate()
		{
			var tile = new RewardTile();
			// Each tile gets its own name scope, so registering the same name for every generated
			// tile does not clash.
			var nameScope = new NameScope();
			NameScope.SetNameScope(tile, nameScope);
			((INameScope)nameScope).RegisterName("rewardTile4", tile);
			if (tile.StyleId == null)
				tile.StyleId = "rewardTile4";

			tile.SetBinding(RewardTile.ItemProperty, new Binding("."));
			tile.VerticalOptions = LayoutOptions.Start;
			tile.SetBinding(VisualElement.WidthRequestProperty,
				new Binding("Width",
					converter: (IValueConverter)Resources["GetWidthByNoOfColumnsConverter"],
					converterParameter: "2",
					source: flexLayout2));

			var behavior = new EventToCommandBehavior();
			behavior.SetBinding(EventToCommandBehavior.CommandProperty,
				new Binding("BindingContext.ShowRewardCmd", source: ScrollContainer));
			behavior.SetBinding(EventToCommandBehavior.CommandParameterProperty,
				new Binding("Item", source: tile));
			behavior.EventName = "ItemPressed";
			tile.Behaviors.Add(behavior);

			return tile;
		}
	}
}
