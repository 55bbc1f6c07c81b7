// Stands in for the restaurant's ordering server: the shape of its seed data (seed.json beside the server),
// loaded once at start. Where the data layer has a model class, the seed holds that class as the app reads it;
// the rest (prices, tax, hours, which outlets sell what) is what the real server kept in its own tables.
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;
using TalteNor.CheetahLoyalty.Model;

namespace TalteNor.Server;

public class Seed
{
    public List<SeedStore> Stores { get; set; } = new();
    public List<SalesArea> SalesAreas { get; set; } = new();
    /// <summary>The sales items (PLUs) with their prices: menu items, sizes, modifiers, package headers, fees.</summary>
    public List<SeedItem> Items { get; set; } = new();
    /// <summary>Web products (menu item type 51): a product sold in sizes, each size a product modifier naming a PLU.</summary>
    public List<SeedProduct> Products { get; set; } = new();
    public List<OnlineWebProductGroup> ProductGroups { get; set; } = new();
    /// <summary>Modifier groups by the PLU they modify; each modifier's ModifyingCode is a PLU in Items.</summary>
    public Dictionary<int, List<CustomizeGroup>> Modifiers { get; set; } = new();
    /// <summary>Build groups of base items (menu item type 53) by base item code; nlModifyingCode is a PLU in Items.</summary>
    public Dictionary<int, List<OnlineBaseSalesItemGroup>> BaseItems { get; set; } = new();
    /// <summary>Package (combo) groups by the package's sales item.</summary>
    public Dictionary<int, List<OnlinePackageGroup>> Packages { get; set; } = new();
    /// <summary>Order menus (menu type 0); nlOutletCode 0 is a menu every store sells.</summary>
    public List<WebSalesMenu> Menus { get; set; } = new();
    public List<WebHomeScreenItem> HomeScreenItems { get; set; } = new();
    /// <summary>Carousel items by carousel code.</summary>
    public Dictionary<int, List<WebCarouselItem>> Carousels { get; set; } = new();
    public List<WebOrderTileItem> OrderTiles { get; set; } = new();
    public List<WebFavoriteScreen> FavoriteScreens { get; set; } = new();
    public List<WebHistoryScreen> HistoryScreens { get; set; } = new();
    public List<DriveThruAutoDescription> AutoDescriptions { get; set; } = new();
    /// <summary>Kitchen preparation time by order value: the band with the highest FromValue not above the value.</summary>
    public List<SeedPrepTime> PrepTimes { get; set; } = new();
    public List<SeedCoupon> Coupons { get; set; } = new();
    public List<SeedReward> Rewards { get; set; } = new();
    public SeedDelivery Delivery { get; set; } = new();
    public List<SeedUser> Users { get; set; } = new();
    public List<OnlineFavorite> Favorites { get; set; } = new();
    public SeedLoyalty Loyalty { get; set; } = new();

    public static Seed Load(string path)
    {
        if (!File.Exists(path))
            throw new FileNotFoundException("The ordering server's seed file is missing.", path);
        return JsonConvert.DeserializeObject<Seed>(File.ReadAllText(path), Api.Settings);
    }
}

public class SeedStore
{
    /// <summary>The store as the store finder lists it; OpeningHours and Miles are filled in when answered.</summary>
    public StoreLocation Store { get; set; }
    /// <summary>Opening hours, Monday first, as "HH:mm-HH:mm"; "00:00-00:00" is open 24 hours; a close before the open runs past midnight.</summary>
    public List<string> Hours { get; set; } = new();
    public decimal TaxRate { get; set; }
    public decimal MinCashValue { get; set; }
    public List<PickupArea> PickupAreas { get; set; } = new();
    /// <summary>PLUs this store does not sell; menus and orders leave them out.</summary>
    public List<int> UnavailablePlus { get; set; } = new();
    /// <summary>The store's Apex pickup site, if it has one (its outlet record's tApexSiteID).</summary>
    public string ApexSiteID { get; set; }
}

public class SeedItem
{
    public int Plu { get; set; }
    public string Description { get; set; }
    public decimal Price { get; set; }
    public string Image { get; set; }
    public bool Taxable { get; set; } = true;
    /// <summary>When the item is sold, where it is not all the time; its order lines carry it.</summary>
    public OnlineSalesItemTime SalesTime { get; set; }
}

public class SeedProduct
{
    public int WebProductCode { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    public List<OnlineProductModifier> Sizes { get; set; } = new();
}

public class SeedPrepTime
{
    public decimal FromValue { get; set; }
    public int Minutes { get; set; }
}

public class SeedCoupon
{
    public string Code { get; set; }
    public string Description { get; set; }
    /// <summary>A fixed amount off, or else a percentage of the order's net total.</summary>
    public decimal Amount { get; set; }
    public decimal Percent { get; set; }
    public List<int> Outlets { get; set; } = new();
    /// <summary>Hours of the day (store time) the coupon may be used, "HH:mm-HH:mm"; empty is all day.</summary>
    public string Hours { get; set; }
    public WebAdjustment Adjustment { get; set; }
}

public class SeedReward
{
    public int WebRewardId { get; set; }
    /// <summary>The menu item (nlRecordCode) given free.</summary>
    public int RewardMenuItemId { get; set; }
    public int Quantity { get; set; }
    /// <summary>Offered to users whose app was installed at most this many days ago; it may be redeemed until then.</summary>
    public int DaysFromInstall { get; set; }
}

public class SeedDelivery
{
    public DeliveryConfig Config { get; set; }
    public int DeliveryMinutes { get; set; }
    public int QuoteValidMinutes { get; set; }
}

public class SeedUser
{
    public TalteNorUser User { get; set; }
    public string Password { get; set; }
}

public class SeedLoyalty
{
    public int PointsPerDollar { get; set; }
    public List<TierInfo> Tiers { get; set; } = new();
    public List<SeedOffer> Offers { get; set; } = new();
    public List<Challenge> Challenges { get; set; } = new();
    public List<ChallengeCategory> ChallengeCategories { get; set; } = new();
    /// <summary>Seed users who are loyalty members already, with the points they have.</summary>
    public List<SeedMember> Members { get; set; } = new();
}

public class SeedMember
{
    /// <summary>The seed user's e-mail address (the loyalty paths key members on it).</summary>
    public string Email { get; set; }
    public DateTime? BirthDate { get; set; }
    public int StoreId { get; set; }
    public int PointsEarned { get; set; }
}

public class SeedOffer
{
    /// <summary>Where the app shows it: mobile_offers, at_castle, alerts, mobile_rewards, at_castle_rewards.</summary>
    public List<string> Placements { get; set; } = new();
    /// <summary>The offer; a reward (is_reward) costs metric_amount points when claimed.</summary>
    public Offer Offer { get; set; }
    /// <summary>Whether a member may claim it again while an earlier claim stands.</summary>
    public bool Repeatable { get; set; }
}
