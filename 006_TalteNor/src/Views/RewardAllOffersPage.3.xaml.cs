using System.Collections.Generic;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using TalteNor.Controls.LoyaltyControls;

namespace TalteNor.Views
{
    public partial class RewardAllOffersPage : MyBasePage, System.IDisposable
    {
        private sealed partial class nb
        {
            // Method to create DataTemplate
            internal object LoadDataTemplate()
            {
                // Names are resolved innermost first, so this order decides which element wins
                // when several scopes register the same name.
                INameScope[] outerScopes =
                {
                    _scope126, _scope109, _scope91, _scope58, _scope57, _scope49, _scope25, _scope22, _scope0
                };

                var tile = new RewardTile();
                var tileScope = new NameScope();
                // Each tile gets its own name scope, so every tile created from this template can
                // register "tile4" without a duplicate-name clash.
                NameScope.SetNameScope(tile, tileScope);
                ((INameScope)tileScope).RegisterName("tile4", tile);
                if (tile.StyleId == null)
                {
                    tile.StyleId = "tile4";
                }
                tile.SetBinding(RewardTile.ItemProperty, new Binding(Binding.SelfPath));
                tile.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);

                var widthConverter = (IValueConverter)FindResource("GetWidthByNoOfColumnsConverter");
                // The tile's width follows the layout's Width through the converter with "2", so
                // the tile is sized for two columns and resizes when the layout does.
                tile.SetBinding(VisualElement.WidthRequestProperty, new Binding(
                    "Width",
                    converter: widthConverter,
                    converterParameter: "2",
                    source: FindReference("flexLayout2", tileScope, outerScopes)));

                var behavior = new EventToCommandBehavior();
                // The command is read from the container's BindingContext, not the tile's, because
                // the tile's own context is the single offer.
                behavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding(
                    "BindingContext.ShowOfferCmd",
                    source: FindReference("ScrollContainer", tileScope, outerScopes)));
                // The tile itself is the source here, so the command receives the tile's current
                // Item, which is bound to the offer above.
                behavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding(
                    "Item",
                    source: tile));
                behavior.SetValue(EventToCommandBehavior.EventNameProperty, "ItemPressed");
                tile.Behaviors.Add(behavior);

                return tile;
            }

            /// <summary>
            /// A name in the tile's own scope takes precedence over the outer scopes. Null scopes
            /// are skipped, and a name found nowhere throws.
            /// </summary>
            private static object FindReference(string name, INameScope ownScope, INameScope[] outerScopes)
            {
                var found = ownScope?.FindByName(name);
                if (found != null)
                {
                    return found;
                }
                foreach (var scope in outerScopes)
                {
                    found = scope?.FindByName(name);
                    if (found != null)
                    {
                        return found;
                    }
                }
                throw new KeyNotFoundException($"No element named '{name}' was found.");
            }

            /// <summary>
            /// Resources are looked up from the nearest parent outward, with application resources
            /// last. A missing key throws rather than returning null.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                        if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
                        {
                            return value;
                        }
                    }
                }
                if (Application.Current?.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }
                throw new KeyNotFoundException($"No resource with key '{key}' was found.");
            }
        }
    }
}
