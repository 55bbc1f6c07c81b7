// Stands in for the restaurant's ordering server: the open order. Creating it, finding it again, adding and
// removing items, totals, order details, coupons, rewards, preparation time, the fraud check, payment through
// the billing stand-in and closing.
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public static class OrderEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();
        var billing = app.Services.GetRequiredService<Billing>();

        OrderRecord Open(Query q) => s.OpenOrder(q.Int("outletCode"), q.Int("orderNumber"));
        List<OpenOrder> Answer(OrderRecord r)
        {
            Ordering.Totals(s, r);
            return new List<OpenOrder> { r.Order };
        }

        app.Post<NewOrderHelper>("talteNor/Data/GetNewOrderPost", (q, h) =>
            Answer(Ordering.NewOrder(s, h.OutletCode, h.UtcOffset, h.UserId, h.TableNumber, h.QueueNumber, h.CapacityOrder)));

        // Answers every line of the order: the app replaces its list with them.
        app.Post<NewOrderItemInfo>("talteNor/Data/GetNewOrderItemPost", (q, info) =>
        {
            var record = s.OpenOrder(info.OutletCode, info.OrderNumber);
            if (!string.IsNullOrEmpty(info.UserId) && record.Order.nlOnlineID == null && Guid.TryParse(info.UserId, out var user))
                record.Order.nlOnlineID = user;
            Ordering.AddItem(s, record, info);
            Ordering.Totals(s, record);
            return record.Items;
        });

        app.Get("talteNor/Data/GetPackageItemsOrder", q =>
        {
            var record = Open(q);
            foreach (var info in Ordering.PackageItems(q.Str("message")))
                Ordering.AddItem(s, record, info);
            return Answer(record);
        });

        // The open order; none once it is closed, deleted or gone with a restart (the app then forgets it).
        app.Get("talteNor/Data/GetOrder", q =>
        {
            var outlet = q.Int("outletCode");
            return s.Orders.TryGetValue(q.Int("orderNumber"), out var record) && record.Order.nlOutletCode == outlet && !record.Closed
                ? Answer(record) : new List<OpenOrder>();
        });

        // The user's open orders of that trading day at the store, the latest first.
        app.Get("talteNor/Data/GetPreviousOrder", q =>
        {
            var user = q.Guid("userId") ?? throw ApiException.Bad("The parameter userId is not a user id.");
            var outlet = q.Int("outletCode");
            var day = q.Date("tradingDate").Date;
            return s.Orders.Values.Where(o => !o.Closed && o.Order.nlOnlineID == user && o.Order.nlOutletCode == outlet && o.Order.dTradingDate == day)
                .OrderByDescending(o => o.Order.nlOrderNumber).SelectMany(Answer).ToList();
        });

        app.Get("talteNor/Data/GetTotalOrder", q => Answer(Open(q)));

        app.Get("talteNor/Data/GetTotalOrderExtraInfo", q =>
        {
            var record = Open(q);
            if (q.Guid("userId") is Guid user)
                record.Order.nlOnlineID = user;
            record.Order.tDeviceType = q.Str("deviceType");
            record.Order.dPickupDateTime = q.DateOrNull("scheduledDateTime") ?? record.Order.dPickupDateTime;
            return Answer(record);
        });

        app.Get("talteNor/Data/GetRemoveItem", q =>
        {
            var record = Open(q);
            Ordering.RemoveLines(record, new[] { q.Int("openOrderItem") });
            return Answer(record);
        });

        app.Get("talteNor/Data/GetRemoveItems", q =>
        {
            var record = Open(q);
            Ordering.RemoveLines(record, (q.Str("Items") ?? "").Split('-', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList());
            return Answer(record);
        });

        app.Get("talteNor/Data/GetDeleteOpenOrder", q =>
        {
            var record = Open(q);
            return s.Orders.Remove(record.Order.nlOrderNumber);
        });

        // The order's details as the app last set them; its lines stay as the server has them. A pickup
        // reservation is kept, moved to the pickup time sent (if that slot is free) and marked expired as sent.
        app.Post<OpenOrder>("talteNor/Data/SaveOpenOrder", (q, o) =>
        {
            var record = s.OpenOrder(o.nlOutletCode, o.nlOrderNumber);
            var store = s.Store(o.nlOutletCode);
            if (o.nlPickupAreaCode > 0 && store.PickupAreas.All(p => p.nlPickupAreaCode != o.nlPickupAreaCode))
                throw ApiException.Bad($"{store.Store.OutletName} has no pickup area {o.nlPickupAreaCode}.");
            var order = record.Order;
            order.nlMobileOrderType = o.nlMobileOrderType;
            order.dPickupDateTime = o.dPickupDateTime is DateTime pickup ? ServerState.ToLocal(store, pickup) : order.dPickupDateTime;
            order.dDelayedOrderTime = o.dDelayedOrderTime is DateTime delayed ? ServerState.ToLocal(store, delayed) : order.dDelayedOrderTime;
            order.niDelayedOrderStatus = o.niDelayedOrderStatus;
            order.tInstructions = o.tInstructions;
            order.lMobileExpress = o.lMobileExpress;
            order.nlPickupAreaCode = o.nlPickupAreaCode;
            order.nlPickupAreaExtraValue = o.nlPickupAreaExtraValue;
            order.tDeviceType = o.tDeviceType ?? order.tDeviceType;
            order.tQRInformation = o.tQRInformation;
            order.tLocationId = o.tLocationId;
            order.nlTableNumber = o.nlTableNumber ?? order.nlTableNumber;
            order.nlOnlineID = o.nlOnlineID ?? order.nlOnlineID;
            order.nbClosedDestination = o.nbClosedDestination ?? order.nbClosedDestination;
            if (o.OnlineReservation is { } sent && (order.OnlineReservation != null || store.Store.lCapacityManagement))
            {
                if (order.OnlineReservation is { } held &&
                    StoreEndpoints.RoundUp(ServerState.ToLocal(store, sent.dPickupDateTime)) == ServerState.ToLocal(store, held.dPickupDateTime))
                    held.lExpired = sent.lExpired;
                else
                    Ordering.Reserve(s, store, record, sent.dPickupDateTime, sent.lExpired);
            }
            return Answer(record)[0];
        });

        app.Get("talteNor/Data/GetChangeOrderDestinationArea", q =>
        {
            var record = Open(q);
            var area = q.Int("salesAreaCode");
            if (s.Seed.SalesAreas.All(a => a.nlSalesAreaCode != area))
                throw ApiException.Bad($"There is no sales area {area}.");
            record.Order.nbClosedDestination = (short)area;
            return Answer(record);
        });

        app.Get("talteNor/Data/GetSaveExtraInformation", q =>
        {
            var record = Open(q);
            record.Order.tInstructions = q.Str("extraInformation");
            return Answer(record);
        });

        // ---- coupons ----

        app.Get("talteNor/Data/GetWebAdjustments", q =>
        {
            var code = (q.Str("couponCode") ?? "").Trim();
            // With its promotion dates: the app tells the customer when the pickup falls outside them.
            return s.Seed.Coupons.Where(c => string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase)).Select(c => c.Adjustment).ToList();
        });

        // 0: it would take the order below zero; -1: not at this store; else the adjustment's number.
        app.Get("talteNor/Data/GetAddPromotion", q =>
        {
            var record = Open(q);
            var code = q.Int("webPromotionCode");
            var coupon = s.Seed.Coupons.FirstOrDefault(c => c.Adjustment.nlWebPromotionalCode == code)
                         ?? throw ApiException.NotFound($"There is no promotion {code}.");
            if (coupon.Outlets.Count > 0 && !coupon.Outlets.Contains(record.Order.nlOutletCode))
                return -1;
            var onOrder = record.Adjustments.Select(a => record.Coupons[a.nlAdjTrackingCode]).ToList();
            if (!coupon.Adjustment.lAllowMultipleOnCheck && onOrder.Contains(coupon))
                throw ApiException.Bad($"The coupon {coupon.Code} is already on this order.");
            if (onOrder.Any(c => c != coupon && (!c.Adjustment.lAllowWithOtherPromotions || !coupon.Adjustment.lAllowWithOtherPromotions)))
                throw ApiException.Bad($"The coupon {coupon.Code} can not be used with the other promotions on this order.");
            Ordering.Totals(s, record);
            var net = record.Order.ncNetTotal ?? 0;
            if (coupon.Adjustment.ndMinCheckValue is decimal min && net < min)
                throw ApiException.Bad($"The minimum check value for this coupon is {min:0.00}.");
            var value = coupon.Percent > 0 ? Ordering.Round(net * coupon.Percent / 100) : coupon.Amount;
            if (value > net)
                return 0;
            var tracking = new OpenAdjustmentsTracking
            {
                nlAdjTrackingCode = s.NextAdjustmentCode(), nlAdjustType = 1, nlOrderNumber = record.Order.nlOrderNumber,
                nlOutletCode = record.Order.nlOutletCode, dTradingDate = record.Order.dTradingDate, dAdjustDate = DateTime.Now,
                tAdjustUserID = q.Str("userId"), nlWebPromotionalCode = code, tCreatedTerminalNumber = "WEB"
            };
            record.Coupons[tracking.nlAdjTrackingCode] = coupon;
            record.Adjustments.Add(tracking);
            Ordering.Totals(s, record);
            return tracking.nlAdjTrackingCode;
        });

        // Says which of the order's coupons can not be used at the chosen time (empty: all can).
        app.Get("talteNor/Data/GetAllWebAdjustments", q =>
        {
            var record = Open(q);
            var when = q.Date("selectedDateTime");
            return string.Join("\r\n", InvalidCoupons(record, when).Select(c => $"The coupon {c.Code} ({c.Description}) can not be used at {when:ddd h:mm tt} and will be removed."));
        });

        app.Get("talteNor/Data/GetDeleteCoupon", q =>
        {
            var record = Open(q);
            var invalid = InvalidCoupons(record, q.Date("selectedDateTime")).ToHashSet();
            record.Adjustments.RemoveAll(a => invalid.Contains(record.Coupons[a.nlAdjTrackingCode]));
            return Answer(record);
        });

        // ---- rewards (free items for new installs) ----

        app.Get("talteNor/Data/GetRewards", q =>
        {
            var user = q.Guid("userId") ?? throw ApiException.Bad("The parameter userId is not a user id.");
            var store = s.Store(q.Int("outletCode"));
            var installed = q.Date("installDateTime");
            var now = ServerState.LocalNow(store);
            var menus = MenuEndpoints.OutletMenus(s, store);
            var rewards = new List<OnlineWebReward>();
            foreach (var r in s.Seed.Rewards)
            {
                var end = installed.AddDays(r.DaysFromInstall);
                // The store's menu that holds the reward's item comes with it.
                var menu = menus.FirstOrDefault(m => m.WebSalesMenuItems.Any(i => i.nlRecordCode == r.RewardMenuItemId));
                if (end < now || s.RewardsRedeemed.Contains((user, r.WebRewardId)) || menu == null)
                    continue;
                s.RewardsOffered[(user, r.WebRewardId)] = end;
                rewards.Add(new OnlineWebReward { WebRewardId = r.WebRewardId, RewardMenuItemId = r.RewardMenuItemId, Quantity = r.Quantity, RedemptionEndDate = end, WebSalesMenu = menu });
            }
            return rewards;
        });

        // The rewards on the order that can no longer be redeemed at the pickup time.
        app.Get("talteNor/Data/GetValidateRewards", q =>
        {
            var record = Open(q);
            var pickup = q.Date("pickupDateTime");
            var user = record.Order.nlOnlineID ?? Guid.Empty;
            return record.Items.Where(i => i.nlRewardId > 0).Select(i => i.nlRewardId).Distinct()
                .Where(id => !s.RewardsOffered.TryGetValue((user, id), out var end) || pickup > end)
                .Select(id => (Id: id, Seed: s.Seed.Rewards.FirstOrDefault(r => r.WebRewardId == id)))
                .Select(r => new OnlineWebReward
                {
                    WebRewardId = r.Id, RedemptionEndDate = s.RewardsOffered.TryGetValue((user, r.Id), out var end) ? end : null,
                    RewardMenuItemId = r.Seed?.RewardMenuItemId ?? 0, Quantity = r.Seed?.Quantity ?? 0
                }).ToList();
        });

        app.Get("talteNor/Data/GetRedeemRewards", q =>
        {
            var record = s.Order(q.Int("outletCode"), q.Int("orderNumber"));
            if (record.Order.nlOnlineID is not Guid user)
                return false;
            var redeemed = false;
            foreach (var id in record.Items.Where(i => i.nlRewardId > 0).Select(i => i.nlRewardId).Distinct())
                redeemed |= s.RewardsRedeemed.Add((user, id));
            return redeemed;
        });

        app.Get("talteNor/Data/GetPrepTime", q =>
            new List<WebPrepTime> { new() { nlMinutes = DeliveryEndpoints.PrepMinutes(s, q.Decimal("grossValue")) } });

        // The fraud check stand-in passes an order that exists, has lines and comes with device data.
        app.Get("talteNor/Data/KountInquiry", q =>
        {
            var record = s.Order(q.Int("outletCode"), q.Int("orderNumber"));
            return !string.IsNullOrWhiteSpace(q.Str("deviceData")) && record.Items.Count > 0;
        });

        app.Get("talteNor/Data/KountUpdate", q => s.Order(q.Int("outletCode"), q.Int("orderNumber")) != null);

        // ---- payment (the billing stand-in) and closing ----

        app.Get("talteNor/Data/GetToken", q => billing.NewClientToken());

        app.Get("talteNor/Data/GetApplePayPayment2", q =>
        {
            var record = Open(q);
            Ordering.Totals(s, record);
            var response = billing.Pay(record.Order.ncGrossTotal ?? 0, q.Str("paymentMethod"));
            if (response.Status == 0)
            {
                record.Order.dPaymentCompleted = ServerState.LocalNow(s.Store(record.Order.nlOutletCode));
                Ordering.Close(s, record, "Card");
            }
            return response;
        });

        // Closing without a payment is paying at the store. The answer is the app's close status:
        // 0, the order went to the store (1 and 2 say it failed to, -1 that the check was not closed).
        app.Get("talteNor/Data/GetCloseOrder", q => { Ordering.Close(s, Open(q), null); return 0; });
    }

    private static bool InDates(SeedCoupon c, DateTime when) =>
        (c.Adjustment.dPromotionalStartDate == null || c.Adjustment.dPromotionalStartDate <= when) &&
        (c.Adjustment.dPromotionalEndDate == null || when <= c.Adjustment.dPromotionalEndDate);

    private static IEnumerable<SeedCoupon> InvalidCoupons(OrderRecord record, DateTime when) =>
        record.Adjustments.Select(a => record.Coupons[a.nlAdjTrackingCode]).Distinct().Where(c =>
        {
            if (!InDates(c, when))
                return true;
            if (string.IsNullOrEmpty(c.Hours))
                return false;
            var parts = c.Hours.Split('-');
            return when.TimeOfDay < TimeSpan.Parse(parts[0]) || when.TimeOfDay >= TimeSpan.Parse(parts[1]);
        });
}
