// Stands in for the restaurant's ordering server: menus and what goes on them. Menus, items, sizes, modifiers,
// build groups and package (combo) groups come from the seed by outlet: a store's menus are those of all stores
// (nlOutletCode 0) and its own, less the items it does not sell. Also the home screen's tiles and carousel.
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

/// <summary>
/// Each handler finds the store from outletCode through ServerState and answers from copies of the
/// seed made by Clone, a Newtonsoft round trip, so the filtering by Refill and the outlet, menu and
/// group codes stamped on the copies leave the shared seed unchanged. OutletMenus feeds GetMenus,
/// GetLoadMenuItemByCode and GetPlexureMenuItemByPlu. It keeps an item whose Plus list is empty or
/// holds any PLU the store sells. Handlers run under the lock Api.Get takes on the state.
/// </summary>
public static class MenuEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();

        // menuType 0 (SolleViaMenuTypes.Order) is the order menu; there are no others.
        app.Get("talteNor/Data/GetMenus", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            return q.Int("menuType", 0) == (int)SolleViaMenuTypes.Order ? OutletMenus(s, store) : new List<WebSalesMenu>();
        });

        app.Get("talteNor/Data/GetLoadMenuItemByCode", q =>
        {
            var code = q.Int("code");
            return OutletMenus(s, s.Store(q.Int("outletCode"))).SelectMany(m => m.WebSalesMenuItems).Where(i => i.nlRecordCode == code).ToList();
        });

        app.Get("talteNor/Data/GetPlexureMenuItemByPlu", q =>
        {
            var plu = q.Int("pluCode");
            var store = s.Store(q.Int("outletCode"));
            return OutletMenus(s, store).SelectMany(m => m.WebSalesMenuItems).FirstOrDefault(i => Plus(s, i).Contains(plu))
                ?? throw ApiException.NotFound($"Item {plu} is on no menu of store {store.Store.OutletCode}.");
        });

        app.Get("talteNor/Data/GetOnlineProductModifiers", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            var product = Product(s, q.Int("itemCode"));
            return product.Sizes.Where(z => ServerState.Sells(store, z.nlPLUCode))
                .Select(z => new OnlineProductModifier { nlOutletCode = store.Store.OutletCode, nlWebModifierCode = z.nlWebModifierCode, nlPLUCode = z.nlPLUCode, nlOrder = z.nlOrder, tWebModifierDescription = s.Item(z.nlPLUCode).Description, lDefaultProduct = z.lDefaultProduct })
                .ToList();
        });

        app.Get("talteNor/Data/GetOnlineWebProductGroups", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            var group = q.Int("webProductGroupCode");
            var products = Clone(s.Seed.ProductGroups.Where(g => g.nlWebProductGroupCode == group).ToList());
            products.ForEach(p => p.nlOutletCode = store.Store.OutletCode);
            return products.Where(p => Product(s, p.nlWebProductCode).Sizes.Any(z => ServerState.Sells(store, z.nlPLUCode))).OrderBy(p => p.nlPosition).ToList();
        });

        app.Get("talteNor/Data/GetOnlineBaseSalesItemGroups", q =>
        {
            var code = q.Int("itemCode");
            return s.Seed.BaseItems.TryGetValue(code, out var groups) ? groups : throw ApiException.NotFound($"Item {code} is not a base item.");
        });

        app.Get("talteNor/Data/GetModifiersByPluCodeBrasaTix", q => ModifierGroups(s, s.Store(q.Int("outletCode")), q.Int("pluCode")));

        // Groups of a package, or the one asked for, less those the app already has.
        app.Get("talteNor/Data/GetPackageGroups", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            var package = q.Int("packageSalesItem");
            var only = q.Int("associatedGroup", 0);
            var excluded = (q.Str("excludePackageGroups") ?? "").Split('-', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToHashSet();
            if (!s.Seed.Packages.TryGetValue(package, out var seedGroups))
                throw ApiException.NotFound($"Item {package} is not a package.");
            var groups = Clone(seedGroups).Where(g => (only == 0 || g.nlAssociatedGroupCode == only) && !excluded.Contains(g.nlAssociatedGroupCode)).ToList();
            foreach (var group in groups)
            {
                group.OnlinePackageItems.Refill(group.OnlinePackageItems.Where(i => ServerState.Sells(store, i.nlPLUCode)));
                foreach (var item in group.OnlinePackageItems)
                {
                    item.nlOutletCode = store.Store.OutletCode;
                    item.nlAssociatedGroupCode = group.nlAssociatedGroupCode;
                    item.PackageGroupSalesItem = package;
                }
            }
            return groups.OrderBy(g => g.niSequence).ToList();
        });

        app.Get("talteNor/Data/GetAutoDescriptions", q => s.Seed.AutoDescriptions.Where(d => !d.lDeleted).ToList());
        app.Get("talteNor/Data/GetWebHomeScreenItems", q => s.Seed.HomeScreenItems.OrderBy(i => i.nlOrder).ToList());
        app.Get("talteNor/Data/GetWebCarouselItems", q => s.Seed.Carousels.TryGetValue(q.Int("code"), out var items) ? items : new List<WebCarouselItem>());
        app.Get("talteNor/Data/GetWebOrderTileItems", q => s.Seed.OrderTiles);
        app.Get("talteNor/Data/GetLoadFavoriteSceenConfig", q => s.Seed.FavoriteScreens);
        app.Get("talteNor/Data/GetLoadHistorySceenConfig", q => s.Seed.HistoryScreens);
    }

    public static T Clone<T>(T value) =>
        JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, Api.Settings), Api.Settings);

    /// <summary>An item's modifier groups as a store is sent them: the modifiers it sells, groups left empty dropped.</summary>
    public static List<CustomizeGroup> ModifierGroups(ServerState s, SeedStore store, int plu)
    {
        var groups = Clone(s.Seed.Modifiers.TryGetValue(plu, out var g) ? g : new List<CustomizeGroup>());
        foreach (var group in groups)
            group.Modifiers.Refill(group.Modifiers.Where(m => ServerState.Sells(store, m.ModifyingCode)));
        return groups.Where(x => x.Modifiers.Count > 0).ToList();
    }

    public static SeedProduct Product(ServerState s, int code) =>
        s.Seed.Products.FirstOrDefault(p => p.WebProductCode == code) ?? throw ApiException.NotFound($"Product {code} does not exist.");

    /// <summary>The PLUs a menu item sells: its own for sales items (50, 53), its sizes' for products (51).</summary>
    public static List<int> Plus(ServerState s, WebSalesMenuItem item) => item.nlItemType switch
    {
        50 or 53 => new List<int> { item.nlItemCode },
        51 => Product(s, item.nlItemCode).Sizes.Select(z => z.nlPLUCode).ToList(),
        _ => new List<int>()
    };

    /// <summary>The store's order menus: those of every store and its own, without items it does not sell.</summary>
    public static List<WebSalesMenu> OutletMenus(ServerState s, SeedStore store)
    {
        var code = store.Store.OutletCode;
        var menus = Clone(s.Seed.Menus.Where(m => !m.lDeleted && (m.nlOutletCode == 0 || m.nlOutletCode == code)).ToList());
        foreach (var menu in menus)
        {
            menu.nlOutletCode = code;
            menu.WebSalesMenuItems.Refill(menu.WebSalesMenuItems
                .Where(i => Plus(s, i) is var plus && (plus.Count == 0 || plus.Any(p => ServerState.Sells(store, p))))
                .OrderBy(i => i.nlPosition));
            foreach (var item in menu.WebSalesMenuItems)
            {
                item.nlOutletCode = code;
                item.nlMenuCode = menu.nlMenuCode;
            }
        }
        return menus.OrderBy(m => m.nlOrder).ToList();
    }
}
