// Stands in for the restaurant's ordering server: delivery. A user's delivery addresses (saved, listed,
// deleted), the store's delivery settings, delivery quotes on an order and the delivery preparation time.
// The courier service behind the quotes is not here: a quote is the store's preparation time plus the seed's
// delivery minutes.
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public static class DeliveryEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();

        OrderRecord Order(Query q) => s.Order(q.Int("outletcode"), q.Int("ordernumber"));

        app.Get("talteNor/Data/GetDeliveryAddresses", q =>
        {
            var user = q.Guid("userId") ?? throw ApiException.Bad("The parameter userId is not a user id.");
            return s.Addresses.Where(a => a.nlOnlineID == user).OrderByDescending(a => a.lDefaultAddress).ThenBy(a => a.nlAddressNumber).ToList();
        });

        app.Get("talteNor/Data/DeleteDeliveryAddress", q =>
        {
            var user = q.Guid("userId");
            var code = q.Int("code");
            return s.Addresses.RemoveAll(a => a.nlAddressNumber == code && a.nlOnlineID == user) > 0;
        });

        app.Post<WebDeliveryAddress>("talteNor/Data/SaveDeliveryAddress", (q, a) =>
        {
            if (a == null || a.nlOnlineID == Guid.Empty)
                throw ApiException.Bad("An address needs the user it belongs to.");
            if (string.IsNullOrWhiteSpace(a.tAddress))
                throw ApiException.Bad("The address is empty.");
            var mine = s.Addresses.Where(x => x.nlOnlineID == a.nlOnlineID).ToList();
            var saved = a.nlAddressNumber == 0 ? null : mine.FirstOrDefault(x => x.nlAddressNumber == a.nlAddressNumber)
                        ?? throw ApiException.NotFound($"Address {a.nlAddressNumber} is not this user's.");
            if (saved == null)
            {
                saved = new WebDeliveryAddress { nlAddressNumber = s.NextAddressNumber(), nlOnlineID = a.nlOnlineID };
                s.Addresses.Add(saved);
            }
            saved.tAddress = a.tAddress.Trim();
            saved.tBusinessName = a.tBusinessName;
            saved.niDeliverableAction = a.niDeliverableAction;
            saved.lDefaultAddress = a.lDefaultAddress || mine.Count == 0;
            if (saved.lDefaultAddress)
                mine.Where(x => x != saved).ToList().ForEach(x => x.lDefaultAddress = false);
            return saved;
        });

        app.Get("talteNor/Data/GetDeliveryConfig", q =>
        {
            s.Store(q.Int("outletcode"));
            return s.Seed.Delivery.Config;
        });

        app.Get("talteNor/Data/GetDeliveryPrepTime", q =>
            new WebDeliveryPrepTimes { nlMinutes = PrepMinutes(s, q.Decimal("value")) + s.Seed.Delivery.DeliveryMinutes });

        app.Get("talteNor/Data/GetWebDeliveries", q => Order(q).Delivery);

        app.Get("talteNor/Data/DeleteWebDelivery", q =>
        {
            var record = Order(q);
            var had = record.Delivery != null;
            record.Delivery = null;
            return had;
        });

        // An empty answer is a quote now held on the order; any text says why there is none.
        app.Get("talteNor/Data/GetDeliveryQuoteByAddressId", q =>
        {
            var record = Order(q);
            var store = s.Store(record.Order.nlOutletCode);
            if (!store.Store.lEnableDelivery)
                return $"{store.Store.OutletName} does not deliver.";
            var code = q.Int("deliveryAddress");
            var address = s.Addresses.FirstOrDefault(a => a.nlAddressNumber == code && (record.Order.nlOnlineID == null || a.nlOnlineID == record.Order.nlOnlineID));
            if (address == null)
                return "That delivery address is not one of yours.";
            var scheduled = Query.ParseDate(q.Str("scheduledTime"));
            var now = ServerState.LocalNow(store);
            var prep = PrepMinutes(s, record.Order.ncGrossTotal ?? 0);
            var ready = scheduled?.AddMinutes(-s.Seed.Delivery.DeliveryMinutes) ?? now.AddMinutes(prep);
            if (!StoreEndpoints.IsOpen(store, ready))
                return $"{store.Store.OutletName} is closed at {ready:h:mm tt}.";
            record.Delivery = new WebDeliveries
            {
                lScheduled = scheduled != null, nlPickupDurationMinutes = prep, nlDeliveryDurationMinutes = s.Seed.Delivery.DeliveryMinutes,
                dQuoteExpires = now.AddMinutes(s.Seed.Delivery.QuoteValidMinutes)
            };
            record.Order.nlMobileOrderType = (int)MobileOrderTypes.Delivery;
            record.Order.dDelayedOrderTime = scheduled;
            return "";
        });

        app.Get("talteNor/Data/UpdateDeliveryQuoteType", q =>
        {
            var record = Order(q);
            if (record.Delivery == null)
                return false;
            record.Delivery.lScheduled = q.Bool("isScheduled");
            return true;
        });
    }

    public static int PrepMinutes(ServerState s, decimal value) =>
        s.Seed.PrepTimes.Where(p => p.FromValue <= value).OrderByDescending(p => p.FromValue).FirstOrDefault()?.Minutes ?? 10;
}
