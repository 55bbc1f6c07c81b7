// Stands in for the restaurant's ordering server: its data. The seed is read once; what the app writes (users,
// orders, favourites, delivery addresses, capacity reservations, loyalty members and their offer responses) is
// kept here, in memory, for as long as the server runs. Endpoints take the lock on this object (Api.Get/Post).
using System.Security.Cryptography;
using System.Text;
using SolleVia.Mobile.Data.Model;
using TalteNor.CheetahLoyalty.Model;

namespace TalteNor.Server;

public class ServerState
{
    public Seed Seed { get; }

    public Dictionary<string, UserRecord> Users { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<int, OrderRecord> Orders { get; } = new();
    public List<OnlineFavorite> Favorites { get; }
    public List<WebDeliveryAddress> Addresses { get; } = new();
    public Dictionary<string, MemberRecord> Members { get; } = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Rewards offered to a user by GetRewards, with the end of their redemption window.</summary>
    public Dictionary<(Guid User, int Reward), DateTime> RewardsOffered { get; } = new();
    public HashSet<(Guid User, int Reward)> RewardsRedeemed { get; } = new();
    public Dictionary<string, string> Devices { get; } = new();

    private int _nextOrderNumber = 1001;
    private int _nextItemStamp;
    private int _nextAddress = 1;
    private int _nextAdjustment = 1;
    private int _nextResponse = 5001;
    private int _nextMember = 1;

    public ServerState(Seed seed)
    {
        Seed = seed;
        foreach (var u in seed.Users)
            AddUser(u.User, u.Password);
        Favorites = seed.Favorites.ToList();
        foreach (var m in seed.Loyalty.Members)
        {
            var user = FindUser(m.Email)?.User ?? throw new InvalidDataException($"The seed's loyalty member {m.Email} is not a seed user.");
            AddMember(user, m.BirthDate, m.StoreId).PointsEarned = m.PointsEarned;
        }
    }

    public int NextOrderNumber() => _nextOrderNumber++;
    public int NextAddressNumber() => _nextAddress++;
    public int NextAdjustmentCode() => _nextAdjustment++;
    public int NextResponseId() => _nextResponse++;
    public int NextMemberNumber() => _nextMember++;

    /// <summary>Item-added times strictly increase, so the latest line of an order is the one added last.</summary>
    public DateTime NextItemStamp() => DateTime.UtcNow.AddTicks(Interlocked.Increment(ref _nextItemStamp));

    // ---- users ----

    public UserRecord AddUser(TalteNorUser user, string password)
    {
        if (user.OnlineID == Guid.Empty)
            user.OnlineID = Guid.NewGuid();
        var record = new UserRecord { User = user };
        record.SetPassword(password);
        Users[user.Name] = record;
        return record;
    }

    public UserRecord FindUser(string name) =>
        name != null && Users.TryGetValue(name.Trim(), out var r) ? r : null;

    public UserRecord FindUser(Guid id) => Users.Values.FirstOrDefault(u => u.User.OnlineID == id);

    // ---- stores ----

    public SeedStore Store(int outletCode) =>
        Seed.Stores.FirstOrDefault(s => s.Store.OutletCode == outletCode)
        ?? throw ApiException.NotFound($"Store {outletCode} does not exist.");

    public static TimeZoneInfo Zone(SeedStore store)
    {
        try
        {
            return TimeZoneInfo.FindSystemTimeZoneById(store.Store.tTimeZone);
        }
        catch (Exception)
        {
            return TimeZoneInfo.Utc;
        }
    }

    /// <summary>The store's wall-clock time now, as an unspecified-kind DateTime.</summary>
    public static DateTime LocalNow(SeedStore store) =>
        DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, Zone(store)), DateTimeKind.Unspecified);

    /// <summary>A UTC time as the store's wall clock.</summary>
    public static DateTime ToLocal(SeedStore store, DateTime time) =>
        time.Kind == DateTimeKind.Unspecified ? time
            : DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(time.ToUniversalTime(), Zone(store)), DateTimeKind.Unspecified);

    /// <summary>A time on the store's wall clock as UTC.</summary>
    public static DateTime ToUtc(SeedStore store, DateTime local) =>
        DateTime.SpecifyKind(local - Zone(store).GetUtcOffset(local), DateTimeKind.Utc);

    // ---- catalogue ----

    public SeedItem Item(int plu) =>
        Seed.Items.FirstOrDefault(i => i.Plu == plu) ?? throw ApiException.NotFound($"Item {plu} is not on sale.");

    public static bool Sells(SeedStore store, int plu) => !store.UnavailablePlus.Contains(plu);

    // ---- orders ----

    public OrderRecord Order(int outletCode, int orderNumber)
    {
        if (!Orders.TryGetValue(orderNumber, out var record) || record.Order.nlOutletCode != outletCode)
            throw ApiException.NotFound($"Order {orderNumber} does not exist at store {outletCode}.");
        return record;
    }

    public OrderRecord OpenOrder(int outletCode, int orderNumber)
    {
        var record = Order(outletCode, orderNumber);
        if (record.Closed)
            throw ApiException.Bad($"Order {orderNumber} is already closed.");
        return record;
    }

    public OrderRecord ClosedOrder(int outletCode, int orderNumber)
    {
        var record = Order(outletCode, orderNumber);
        if (!record.Closed)
            throw ApiException.Bad($"Order {orderNumber} is not closed yet.");
        return record;
    }

    // ---- loyalty ----

    public MemberRecord Member(TalteNorUser user)
    {
        var key = MemberKey(user);
        return key != null && Members.TryGetValue(key, out var m) ? m : null;
    }

    public MemberRecord AddMember(TalteNorUser user, DateTime? birthDate, int storeId)
    {
        var n = NextMemberNumber();
        return Members[MemberKey(user)] = new MemberRecord
        {
            User = user, MemberId = $"TN{n:000000}", CardId = $"7000{n:00000000}", BirthDate = birthDate, MemberSince = DateTime.UtcNow, StoreId = storeId
        };
    }

    public MemberRecord RequireMember(TalteNorUser user) =>
        Member(user) ?? throw ApiException.NotFound($"{MemberKey(user) ?? "This user"} is not a loyalty member.");

    public static string MemberKey(TalteNorUser user) =>
        user == null ? null : !string.IsNullOrWhiteSpace(user.EmailAddress) ? user.EmailAddress.Trim() : user.Name?.Trim();

    public MemberRecord MemberFor(Guid? onlineId) =>
        onlineId == null ? null : Members.Values.FirstOrDefault(m => m.User.OnlineID == onlineId.Value);
}

public class UserRecord
{
    public TalteNorUser User { get; set; }
    private byte[] _salt;
    private byte[] _hash;

    public void SetPassword(string password)
    {
        _salt = RandomNumberGenerator.GetBytes(16);
        _hash = Hash(password, _salt);
    }

    public bool CheckPassword(string password) =>
        password != null && CryptographicOperations.FixedTimeEquals(_hash, Hash(password, _salt));

    private static byte[] Hash(string password, byte[] salt) =>
        Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password ?? ""), salt, 10000, HashAlgorithmName.SHA256, 32);
}

public class OrderRecord
{
    public OpenOrder Order { get; set; }
    /// <summary>The order's lines and coupons in order; copied into the order's own collections when answered.</summary>
    public List<OpenOrderItem> Items { get; } = new();
    public List<OpenAdjustmentsTracking> Adjustments { get; } = new();
    /// <summary>Coupon of each adjustment, by tracking code.</summary>
    public Dictionary<int, SeedCoupon> Coupons { get; } = new();
    public bool Closed { get; set; }
    public DateTime? ClosedAt { get; set; }
    /// <summary>How it was paid: null until closed; "Card" when the billing stand-in took the payment.</summary>
    public string Payment { get; set; }
    public WebDeliveries Delivery { get; set; }
    /// <summary>Lines that carry no tax (tips, and items the seed marks untaxed), by line number.</summary>
    public HashSet<int> Untaxed { get; } = new();
    public int NextItemNumber { get; set; } = 1;
}

public class MemberRecord
{
    public TalteNorUser User { get; set; }
    public string MemberId { get; set; }
    public string CardId { get; set; }
    public DateTime? BirthDate { get; set; }
    public DateTime MemberSince { get; set; }
    public int StoreId { get; set; }
    public string DeviceId { get; set; }
    public string DeviceInfo { get; set; }
    public string AppVersion { get; set; }
    public DateTime? LastLogin { get; set; }
    public int PointsEarned { get; set; }
    public int PointsSpent { get; set; }
    public int Visits { get; set; }
    public int Transactions { get; set; }
    public List<(int Id, int OfferId, int Points, DateTime At)> OfferResponses { get; } = new();
    public Dictionary<int, DateTime> ChallengesCompleted { get; } = new();
    public List<(string NotificationId, string Action, DateTime At)> Notifications { get; } = new();

    public int Balance => PointsEarned - PointsSpent;
}
