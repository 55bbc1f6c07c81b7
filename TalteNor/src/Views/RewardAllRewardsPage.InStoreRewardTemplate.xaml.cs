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
			var rewardTile4 = new RewardTile();
			var nameScope = new NameScope();
			NameScope.SetNameScope(rewardTile4, nameScope);
			((INameScope)nameScope).RegisterName("rewardTile4", rewardTile4);
			if (rewardTile4.StyleId == null)
				rewardTile4.StyleId = "rewardTile4";

			rewardTile4.SetBinding(RewardTile.ItemProperty, new Binding("."));
			rewardTile4.VerticalOptions = LayoutOptions.Start;
			// Width follows flexLayout2's width through the converter with parameter "2", so
			// each tile fills one of two columns.
			rewardTile4.SetBinding(VisualElement.WidthRequestProperty,
				new Binding("Width",
					converter: (IValueConverter)Resources["GetWidthByNoOfColumnsConverter"],
					converterParameter: "2",
					source: flexLayout2));

			var rewardTile4_ItemTappedBehavior = new EventToCommandBehavior();
			rewardTile4_ItemTappedBehavior.SetBinding(EventToCommandBehavior.CommandProperty,
				new Binding("BindingContext.ShowRewardCmd", source: ScrollContainer));
			rewardTile4_ItemTappedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty,
				new Binding("Item", source: rewardTile4));
			rewardTile4_ItemTappedBehavior.EventName = "ItemPressed";
			rewardTile4.Behaviors.Add(rewardTile4_ItemTappedBehavior);

			return rewardTile4;
		}
	}
}
