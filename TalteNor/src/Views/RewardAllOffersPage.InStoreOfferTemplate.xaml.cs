/*
 * Builds one offer tile for the in-store list: the tile gets its own name scope, binds to its
 * offer, takes its width from flexLayout2 through a converter, and sends its ItemPressed event to
 * the page's show-offer command.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using TalteNor.Controls.LoyaltyControls;

namespace TalteNor.Views
{
    public partial class RewardAllOffersPage : MyBasePage, System.IDisposable
    {
        /// <summary>
        /// The item template of flexLayout2 (the in-store offers): one tile per offer.
        /// </summary>
        private object LoadInStoreOfferTemplate()
        {
            var tile = new RewardTile();
            // A separate name scope per tile lets every generated tile register "tile4" without
            // clashing.
            var tileScope = new NameScope();
            NameScope.SetNameScope(tile, tileScope);
            ((INameScope)tileScope).RegisterName("tile4", tile);
            if (tile.StyleId == null)
            {
                tile.StyleId = "tile4";
            }
            // The tile's binding context is the offer, so Item binds to the context itself.
            tile.SetBinding(RewardTile.ItemProperty, new Binding(Binding.SelfPath));
            tile.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);

            var widthConverter = (IValueConverter)FindResource("GetWidthByNoOfColumnsConverter");
            // Because the source is flexLayout2's Width, tiles resize whenever the layout does.
            tile.SetBinding(VisualElement.WidthRequestProperty, new Binding(
                "Width",
                converter: widthConverter,
                converterParameter: "2",
                source: flexLayout2));

            var behavior = new EventToCommandBehavior();
            // The command comes from ScrollContainer's context, since the tile's own context is
            // the offer, not the page model.
            behavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding(
                "BindingContext.ShowOfferCmd",
                source: ScrollContainer));
            behavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding(
                "Item",
                source: tile));
            behavior.SetValue(EventToCommandBehavior.EventNameProperty, "ItemPressed");
            tile.Behaviors.Add(behavior);

            return tile;
        }
    }
}
