using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using TalteNor.Controls.LoyaltyControls;

namespace TalteNor.Views
{
	public partial class RewardAllRewardsPage : MyBasePage, System.IDisposable
	{
		private sealed partial class nm
		{
			internal object LoadDataTemplate()
			{
				var rewardTile4 = new RewardTile();
				var nameScope = new NameScope();
				NameScope.SetNameScope(rewardTile4, nameScope);
				((INameScope)nameScope).RegisterName("rewardTile4", rewardTile4);
				if (rewardTile4.StyleId == null)
					rewardTile4.StyleId = "rewardTile4";

				// Order sets lookup priority: the tile's own scope first, then each enclosing
				// scope outward, so a nearer name hides an outer one.
				var scopes = new INameScope[] { nameScope, _scope123, _scope106, _scope59, _scope58, _scope50, _scope25, _scope22, _scope0 };

				rewardTile4.SetBinding(RewardTile.ItemProperty, new Binding("."));
				rewardTile4.VerticalOptions = LayoutOptions.Start;
				// Width follows flexLayout2's width through the converter with parameter "2", so
				// each tile fills one of two columns.
				rewardTile4.SetBinding(VisualElement.WidthRequestProperty,
					new Binding("Width",
						converter: (IValueConverter)FindResource("GetWidthByNoOfColumnsConverter"),
						converterParameter: "2",
						source: FindReference("flexLayout2", scopes)));

				var rewardTile4_ItemTappedBehavior = new EventToCommandBehavior();
				rewardTile4_ItemTappedBehavior.SetBinding(EventToCommandBehavior.CommandProperty,
					new Binding("BindingContext.ShowRewardCmd", source: FindReference("ScrollContainer", scopes)));
				rewardTile4_ItemTappedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty,
					new Binding("Item", source: FindReference("rewardTile4", scopes)));
				rewardTile4_ItemTappedBehavior.EventName = "ItemPressed";
				rewardTile4.Behaviors.Add(rewardTile4_ItemTappedBehavior);

				return rewardTile4;
			}

			/// <summary>
			/// Null scopes are skipped; a name found nowhere throws instead of returning null.
			/// </summary>
			private static object FindReference(string name, INameScope[] scopes)
			{
				foreach (var scope in scopes)
				{
					var value = scope?.FindByName(name);
					if (value != null)
						return value;
				}
				throw new XamlParseException($"Can not find the object referenced by `{name}`");
			}

			private object FindResource(string key)
			{
				// Parent resources win over application resources; providers whose resources were
				// never created are skipped.
				foreach (var parent in parentValues)
				{
					if (parent is IResourcesProvider provider && provider.IsResourcesCreated
						&& provider.Resources.TryGetValue(key, out var value))
						return value;
				}
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
					return appValue;
				throw new XamlParseException($"StaticResource not found for key {key}");
			}
		}
	}
}
