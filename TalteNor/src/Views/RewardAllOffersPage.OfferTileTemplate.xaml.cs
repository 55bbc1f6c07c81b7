/*
 * Builds the tile template for each offer: a RewardTile bound to its Offer, sized from
 * flexLayout's width, whose ItemPressed event runs ShowOfferCmd with that offer. Resources are
 * looked up on the page first, then on the application.
 */
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Controls.LoyaltyControls;
using TalteNor.ViewModel;
using Microsoft.Maui.Layouts;
using CommunityToolkit.Maui.Behaviors;

namespace TalteNor.Views;

public partial class RewardAllOffersPage : MyBasePage
{
	private DataTemplate CreateOfferTileTemplate() => new DataTemplate(() =>
	{
		var tile = new RewardTile
		{
			VerticalOptions = LayoutOptions.Start
		};
		tile.SetBinding(RewardTile.ItemProperty, static (Offer offer) => offer);

		var widthConverter = (IValueConverter)FindResource("GetWidthByNoOfColumnsConverter");
		tile.SetBinding(VisualElement.WidthRequestProperty,
			new Binding("Width", converter: widthConverter, converterParameter: "2", source: flexLayout));

		var showOfferBehavior = new EventToCommandBehavior
		{
			EventName = "ItemPressed"
		};
		// The tile's binding context is the Offer, so the command is reached through
		// ScrollContainer's BindingContext instead.
		showOfferBehavior.SetBinding(EventToCommandBehavior.CommandProperty,
			new Binding("BindingContext.ShowOfferCmd", source: ScrollContainer));
		showOfferBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty,
			new Binding("Item", source: tile));
		tile.Behaviors.Add(showOfferBehavior);

		return tile;
	});

	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;

		// Returns null when neither dictionary holds the key.
		return Application.Current?.Resources.TryGetValue(key, out var appValue) == true ? appValue : null;
	}
}
