// Stands in for the restaurant's ordering server: closed orders. The closed order, its payments and receipt,
// a user's order history and its stores, ordering a past order again, and the user's favourites (from the
// seed: the app lists and deletes them; no call of the app saves one).
using System.Text;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public static class HistoryEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();

        OrderRecord Closed(Query q) => s.ClosedOrder(q.Int("outletCode"), q.Int("orderNumber"));

        app.Get("talteNor/Data/GetClosedOrder", q => new List<ClosedOrder> { ToClosed(s, Closed(q)) });

        app.Get("talteNor/Data/GetClosedPayment", q =>
            Closed(q).Payment == "Card" ? new List<ClosedPayment> { new() } : new List<ClosedPayment>());

        app.Get("talteNor/Data/GetReceiptAndPayment", q => new List<ReceiptInfo> { Receipt(s, Closed(q)) });

        app.Get("talteNor/Data/GetLoadHistory", q =>
        {
            var user = q.Guid("userId") ?? throw ApiException.Bad("The parameter userId is not a user id.");
            var outlet = q.Int("outletCode", 0);
            return s.Orders.Values.Where(o => o.Closed && o.Order.nlOnlineID == user && (outlet == 0 || o.Order.nlOutletCode == outlet))
                .OrderByDescending(o => o.ClosedAt).ThenByDescending(o => o.Order.nlOrderNumber)
                .Skip(q.Int("skip", 0)).Take(q.Int("take", 20)).Select(o => ToClosed(s, o)).ToList();
        });

        app.Get("talteNor/Data/GetLoadHistoryHeader", q =>
        {
            var user = q.Guid("userId");
            return Stores(s, s.Orders.Values.Where(o => o.Closed && o.Order.nlOnlineID == user).Select(o => o.Order.nlOutletCode));
        });

        // A past (or failed) order as a new open order at the current store, priced anew; items that store
        // does not sell are left out.
        app.Post<ReOrderHelper>("talteNor/Data/GetReOrderClosedOrderPost", (q, h) =>
        {
            var old = s.Order(h.outletCode, h.orderNumber);
            var outlet = h.currentOutlet > 0 ? h.currentOutlet : h.outletCode;
            var store = s.Store(outlet);
            var record = Ordering.NewOrder(s, outlet, h.utcOffSet, old.Order.nlOnlineID?.ToString(), 0, 0, h.CapacityOrder);
            var numbers = new Dictionary<int, int>();
            foreach (var line in old.Items.Where(i => (i.nlAdverbNumber ?? 0) == 0).OrderBy(i => i.nlOrderItemNumber))
            {
                var plu = line.nlSalesItem ?? 0;
                var parent = line.nlParentOrderItemNumber ?? 0;
                if (s.Seed.Items.All(i => i.Plu != plu) || !ServerState.Sells(store, plu) || (parent > 0 && !numbers.ContainsKey(parent)))
                    continue;
                var added = Ordering.AddItem(s, record, new NewOrderItemInfo
                {
                    ItemType = 50, ItemCode = plu, Quantity = (int)(line.nsSalesQuantity ?? 1),
                    ParentItemCode = parent > 0 ? numbers[parent] : 0, AssociatedGroupCode = line.nlPackageGroup ?? 0,
                    ContributePrice = (line.ncSalesTotal ?? 0) > 0, ModifierMask = line.tModifierMask, Mask = line.tBaseItemMask,
                    Instructions = line.tOnlineInstructions, ProductModifierCode = line.nlWebModifierCode,
                    WebMenuCode2 = line.nlWebMenuCode2 ?? 0, ExtraData = line.tExtraData
                });
                numbers[line.nlOrderItemNumber] = added.nlOrderItemNumber;
            }
            Ordering.Totals(s, record);
            return new List<OpenOrder> { record.Order };
        });

        app.Get("talteNor/Data/GetLoadHistoryFavorites", q =>
        {
            var user = q.Guid("userId") ?? throw ApiException.Bad("The parameter userId is not a user id.");
            var outlet = q.Int("outletCode", 0);
            return s.Favorites.Where(f => f.UserID == user && (outlet == 0 || f.nlOutletCode == outlet))
                .OrderByDescending(f => f.nlFavoriteCode).Skip(q.Int("skip", 0)).Take(q.Int("take", 20)).ToList();
        });

        app.Get("talteNor/Data/GetDeleteFavorite", q =>
        {
            var user = q.Guid("userId");
            var code = q.Int("favoriteCode");
            return s.Favorites.RemoveAll(f => f.nlFavoriteCode == code && f.UserID == user) > 0;
        });

        app.Get("talteNor/Data/GetLoadFavoriteHeader", q =>
        {
            var user = q.Guid("userId");
            return Stores(s, s.Favorites.Where(f => f.UserID == user).Select(f => f.nlOutletCode));
        });
    }

    private static List<StoreLocation> Stores(ServerState s, IEnumerable<int> outlets) =>
        outlets.Distinct().Select(code => s.Seed.Stores.FirstOrDefault(x => x.Store.OutletCode == code))
            .Where(x => x != null).Select(x => StoreEndpoints.Answer(x, 0)).ToList();

    public static ClosedOrder ToClosed(ServerState s, OrderRecord record)
    {
        var o = record.Order;
        var closed = new ClosedOrder
        {
            nlOutletCode = o.nlOutletCode, nlOrderNumber = o.nlOrderNumber, dTradingDate = o.dTradingDate,
            dPickupDateTime = o.dPickupDateTime, nlMobileOrderType = o.nlMobileOrderType,
            Outlet = StoreEndpoints.Outlet(s.Store(o.nlOutletCode))
        };
        var packageGroups = record.Items.Where(i => i.nlParentOrderItemNumber > 0 && i.nlPackageGroup != null)
            .GroupBy(i => i.nlParentOrderItemNumber.Value).ToDictionary(g => g.Key, g => g.Select(i => i.nlPackageGroup).Distinct().Count());
        foreach (var i in record.Items)
        {
            closed.ClosedOrderItems.Add(new ClosedOrderItem
            {
                SortCode = i.nlOrderItemNumber, tCreatedTerminalNumber = "WEB", nlOutletCode = i.nlOutletCode, nlOrderNumber = i.nlOrderNumber,
                nlOrderItemNumber = i.nlOrderItemNumber, nlSalesItem = i.nlSalesItem, nsSalesQuantity = i.nsSalesQuantity,
                ncNetTotal = i.ncNetTotal, ncGrossTotal = i.ncGrossTotal, ncTotalTaxValue = i.ncGrossTotal - i.ncNetTotal,
                ncTotalAdjustValue = 0, ncSalesTotal = i.ncSalesTotal, dTradingDate = i.dTradingDate, dPayrolldate = i.dTradingDate,
                nlParentOrderItemNumber = i.nlParentOrderItemNumber, nlAdverbNumber = i.nlAdverbNumber, nlPackageGroup = i.nlPackageGroup,
                tSalesDescription = i.tCellDescription, tImageDescription = s.Seed.Items.FirstOrDefault(x => x.Plu == i.nlSalesItem)?.Image,
                tOnlineInstructions = i.tOnlineInstructions, tAdverbDescription = i.tAdverbDescription, nlPLUCode = i.nlSalesItem ?? 0,
                lPackageHeader = i.lPackageHeader ?? false, lPackage = i.lPackageHeader == true ? 1 : 0,
                nlNumberOfPackageGroups = packageGroups.TryGetValue(i.nlOrderItemNumber, out var n) ? n : 0,
                tModifierMask = i.tModifierMask, nlWebModifierCode = i.nlWebModifierCode, nlWebMenuCode2 = i.nlWebMenuCode2,
                tBaseItemMask = i.tBaseItemMask, nlRewardId = i.nlRewardId, tExtraData = i.tExtraData
            });
        }
        return closed;
    }

    public static ReceiptInfo Receipt(ServerState s, OrderRecord record)
    {
        var o = record.Order;
        var store = s.Store(o.nlOutletCode).Store;
        var text = new StringBuilder();
        text.AppendLine(store.OutletName).AppendLine(store.FullAddress).AppendLine(store.PhoneNumber);
        text.AppendLine($"Order {o.nlOrderNumber}   {record.ClosedAt:ddd d MMM yyyy h:mm tt}");
        if (o.dPickupDateTime != null)
            text.AppendLine($"Pickup {o.dPickupDateTime:ddd d MMM h:mm tt}");
        text.AppendLine(new string('-', 36));
        foreach (var i in record.Items)
        {
            var indent = i.nlParentOrderItemNumber > 0 ? "   " : "";
            var price = i.ncSalesTotal is decimal p && p != 0 ? p.ToString("0.00") : "";
            var adverb = i.nlAdverbNumber > 0 ? i.tAdverbDescription + " " : "";
            text.AppendLine($"{indent}{i.nsSalesQuantity,2:0} {adverb}{i.tCellDescription}".PadRight(28) + price.PadLeft(8));
        }
        text.AppendLine(new string('-', 36));
        void Total(string label, decimal? value) => text.AppendLine(label.PadRight(28) + (value ?? 0).ToString("0.00").PadLeft(8));
        Total("Subtotal", (o.ncNetTotal ?? 0) + (o.ncTotalAdjustValue ?? 0));
        if ((o.ncTotalAdjustValue ?? 0) != 0)
            Total("Coupons", -o.ncTotalAdjustValue);
        Total("Tax", o.ncTotalTaxValue);
        Total("Total", o.ncGrossTotal);
        var payment = record.Payment == "Card"
            ? $"Paid by card: {o.ncGrossTotal:0.00}"
            : $"To pay at the store: {o.ncGrossTotal:0.00}";
        return new ReceiptInfo { ReceiptText = text.ToString(), PaymentText = payment };
    }
}
