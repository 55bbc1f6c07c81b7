// Stands in for the restaurant's ordering server: stores. The store finder (stores by distance from a point),
// one store, its outlet record, opening hours and closed times, time zone offset, sales areas and capacity slots.
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public static class StoreEndpoints
{
    private const double EarthRadiusMiles = 3958.8;

    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();

        app.Get("talteNor/Data/GetNearestStores", q =>
        {
            double lat = q.Double("latitude"), lon = q.Double("longitude");
            var max = q.Int("maxNumberOfStoresToReturn", 0);
            var stores = s.Seed.Stores.Where(x => x.Store.lEnabled)
                .Select(x => Answer(x, Miles(lat, lon, x.Store.Latitude, x.Store.Longitude)))
                .OrderBy(x => x.Miles).ToList();
            for (var i = 0; i < stores.Count; i++)
                stores[i].Index = i;
            return max > 0 ? stores.Take(max).ToList() : stores;
        });

        app.Get("talteNor/Data/GetStore", q => new List<StoreLocation> { Answer(s.Store(q.Int("outletCode")), 0) });

        app.Get("talteNor/Data/GetOutlets", q =>
        {
            var code = q.Int("outletCode", 0);
            return s.Seed.Stores.Where(x => code == 0 || x.Store.OutletCode == code).Select(Outlet).ToList();
        });

        app.Get("talteNor/Data/GetPingStore", q =>
        {
            var store = s.Seed.Stores.FirstOrDefault(x => x.Store.OutletCode == q.Int("outletCode"));
            return store != null && store.Store.lEnabled && !store.Store.lTemporarilyDisabled;
        });

        app.Get("talteNor/Data/GetStoreUtcOffset", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            return (int)ServerState.Zone(store).GetUtcOffset(DateTime.UtcNow).TotalMinutes;
        });

        app.Get("talteNor/Data/GetRadiusDetails", q =>
        {
            s.Store(q.Int("outletCode"));
            return new WebRadiusMapping();
        });

        app.Get("talteNor/Data/GetSalesAreas", q => s.Seed.SalesAreas.Where(a => !a.lDeleted).ToList());

        // The closed periods that the given time falls in: none when the store is open then.
        app.Get("talteNor/Data/GetStoreClosedTimes", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            var time = q.Date("orderDateTime");
            return ClosedPeriods(store, time.Date).Where(c => c.dClosedStart <= time && time < c.dClosedEnd).ToList();
        });

        // Quarter-hour pickup slots within the day's opening hours, less those other orders have reserved.
        app.Get("talteNor/Data/GetCapacitySlots", q =>
        {
            var store = s.Store(q.Int("outletCode"));
            var day = q.Date("tradingDate").Date;
            var orderNumber = q.Int("orderNumber", 0);
            var slots = new List<CapacityManagmentSlots>();
            if (!store.Store.lCapacityManagement)
                return slots;
            foreach (var (start, end) in OpenPeriods(store, day))
            {
                for (var t = RoundUp(start); t.AddMinutes(15) <= end; t = t.AddMinutes(15))
                {
                    var taken = Reservations(s, store.Store.OutletCode, orderNumber).Count(r => r == t);
                    var total = store.Store.nlCapacityManagementOrdersQty;
                    slots.Add(new CapacityManagmentSlots { dPickupDateTime = t, NoOfSlots = taken, nlAvailableSlots = Math.Max(0, total - taken) });
                }
            }
            return slots;
        });
    }

    public static double Miles(double lat1, double lon1, double lat2, double lon2)
    {
        double Rad(double d) => d * Math.PI / 180;
        var dLat = Rad(lat2 - lat1);
        var dLon = Rad(lon2 - lon1);
        var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
        return Math.Round(EarthRadiusMiles * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)), 2);
    }

    /// <summary>
    /// A copy of the seed store with its distance and this week's hours, each weekday's set on its own date in the
    /// coming week from the store's today (a close before the open on the same date runs past midnight).
    /// </summary>
    public static StoreLocation Answer(SeedStore store, double miles)
    {
        var answer = JsonConvert.DeserializeObject<StoreLocation>(JsonConvert.SerializeObject(store.Store, Api.Settings), Api.Settings);
        answer.Miles = miles;
        var today = ServerState.LocalNow(store).Date;
        answer.OpeningHours.Refill(Enumerable.Range(0, 7).Select(i =>
        {
            var day = (DayOfWeek)((i + 1) % 7);
            var date = today.AddDays(((int)day - (int)today.DayOfWeek + 7) % 7);
            var (open, close, allDay) = Hours(store, day);
            return new OnlineOpeningHour { nlDay = i + 1, DayName = day.ToString(), StartDateTime = date + open, EndDateTime = date + close, Is24Hour = allDay };
        }));
        return answer;
    }

    public static Outlet Outlet(SeedStore store)
    {
        var x = store.Store;
        var outlet = new Outlet
        {
            nlOutletCode = x.OutletCode, tOutletName = x.OutletName, tAddress1 = x.Address1, tAddress2 = x.Address2,
            tAddress3 = x.Address3, tAddress4 = x.Address4, tAddress5 = x.Address5, tPostCode = x.Zipcode,
            tPhoneNumber = x.PhoneNumber, ndLatitude = x.Latitude, ndLongitude = x.Longitude, tTimeZone = x.tTimeZone,
            lDeleted = !x.lEnabled, tApexSiteID = store.ApexSiteID,
            WebOutletParameter = new WebOutletParameter { ndMinCashValue = store.MinCashValue }
        };
        outlet.OutletPickupAreas.Refill(store.PickupAreas.Select(p => new OutletPickupArea { nlOutletCode = x.OutletCode, nlPickupAreaCode = p.nlPickupAreaCode, PickupArea = p }));
        return outlet;
    }

    /// <summary>The store's hours on a day of the week: "HH:mm-HH:mm", Monday first; 00:00-00:00 is all day.</summary>
    public static (TimeSpan Open, TimeSpan Close, bool AllDay) Hours(SeedStore store, DayOfWeek day)
    {
        var index = ((int)day + 6) % 7;
        var text = index < store.Hours.Count ? store.Hours[index] : "00:00-00:00";
        var parts = text.Split('-');
        var open = TimeSpan.Parse(parts[0]);
        var close = TimeSpan.Parse(parts[1]);
        return (open, close, open == close);
    }

    /// <summary>When the store is open on the date (store time), counting the night before's hours past midnight.</summary>
    public static List<(DateTime Start, DateTime End)> OpenPeriods(SeedStore store, DateTime date)
    {
        var periods = new List<(DateTime, DateTime)>();
        if (store.Store.lTemporarilyDisabled)
            return periods;
        var (open, close, allDay) = Hours(store, date.DayOfWeek);
        if (allDay)
            return new() { (date, date.AddDays(1)) };
        var (prevOpen, prevClose, prevAllDay) = Hours(store, date.AddDays(-1).DayOfWeek);
        if (!prevAllDay && prevClose < prevOpen && prevClose > TimeSpan.Zero)
            periods.Add((date, date + prevClose));
        periods.Add((date + open, close <= open ? date.AddDays(1) : date + close));
        return periods;
    }

    public static List<StoreClosedTime> ClosedPeriods(SeedStore store, DateTime date)
    {
        var closed = new List<StoreClosedTime>();
        var from = date;
        foreach (var (start, end) in OpenPeriods(store, date))
        {
            if (start > from)
                closed.Add(new StoreClosedTime { dClosedStart = from, dClosedEnd = start, lOverride = false });
            from = end;
        }
        if (from < date.AddDays(1))
            closed.Add(new StoreClosedTime { dClosedStart = from, dClosedEnd = date.AddDays(1), lOverride = store.Store.lTemporarilyDisabled });
        return closed;
    }

    public static bool IsOpen(SeedStore store, DateTime localTime) =>
        OpenPeriods(store, localTime.Date).Any(p => p.Start <= localTime && localTime < p.End);

    public static DateTime RoundUp(DateTime t)
    {
        var quarter = TimeSpan.FromMinutes(15).Ticks;
        return new DateTime((t.Ticks + quarter - 1) / quarter * quarter, t.Kind);
    }

    /// <summary>Pickup times (store time) reserved at a store by orders other than the one asking.</summary>
    public static IEnumerable<DateTime> Reservations(ServerState s, int outletCode, int exceptOrder) =>
        s.Orders.Values.Where(o => o.Order.nlOutletCode == outletCode && o.Order.nlOrderNumber != exceptOrder && o.Order.OnlineReservation != null)
            .Select(o => ServerState.ToLocal(s.Store(outletCode), o.Order.OnlineReservation.dPickupDateTime));
}
