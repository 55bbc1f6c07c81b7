// Stands in for the restaurant's ordering server: the work on an order. New orders (with a capacity
// reservation when the store manages pickup capacity), items priced from the seed with their modifiers and
// package lines, removal, totals (net, coupons, tax, gross) and closing, which earns loyalty points.
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public static class Ordering
{
    public static OrderRecord NewOrder(ServerState s, int outletCode, int utcOffset, string userId, int table, int queue, CapacityOrderHelper capacity)
    {
        var store = s.Store(outletCode);
        if (!store.Store.lEnabled || store.Store.lTemporarilyDisabled)
            throw ApiException.Bad($"{store.Store.OutletName} is not taking orders right now.");
        var now = ServerState.LocalNow(store);
        var order = new OpenOrder
        {
            nlOrderNumber = s.NextOrderNumber(), nlOutletCode = outletCode, dTradingDate = now.Date, dCreatedSystemDate = now,
            nlUtcOffset = utcOffset, nlOnlineID = Guid.TryParse(userId, out var g) ? g : null, nlTableNumber = table,
            nlOrderQueue = queue, tCreatedTerminalNumber = "WEB", nbStatusIndicator = 0
        };
        var record = new OrderRecord { Order = order };
        if (capacity != null)
            Reserve(s, store, record, capacity.PickupDateTime);
        s.Orders[order.nlOrderNumber] = record;
        Totals(s, record);
        return record;
    }

    /// <summary>
    /// Holds a quarter-hour pickup slot for the order, if the store is open then and the slot is not full.
    /// The order's pickup time is store time; the reservation's times are UTC, as the app reads and sends them.
    /// </summary>
    public static void Reserve(ServerState s, SeedStore store, OrderRecord record, DateTime pickup, bool expired = false)
    {
        var local = StoreEndpoints.RoundUp(ServerState.ToLocal(store, pickup));
        if (!StoreEndpoints.IsOpen(store, local))
            throw ApiException.Bad($"{store.Store.OutletName} is closed at {local:dddd h:mm tt}.");
        var capacity = store.Store.nlCapacityManagementOrdersQty;
        if (store.Store.lCapacityManagement && capacity > 0 &&
            StoreEndpoints.Reservations(s, store.Store.OutletCode, record.Order.nlOrderNumber).Count(t => t == local) >= capacity)
            throw ApiException.Bad($"The pickup time {local:h:mm tt} is fully booked.");
        var order = record.Order;
        order.dPickupDateTime = local;
        order.OnlineReservation = new Online_NextNumber_Reservations
        {
            nlOutletCode = order.nlOutletCode, dTradingDate = order.dTradingDate, nlOrderNumber = order.nlOrderNumber,
            dPickupDateTime = ServerState.ToUtc(store, local), dExpirationDateTime = DateTime.UtcNow.AddMinutes(15), lExpired = expired
        };
    }

    public static OpenOrderItem AddItem(ServerState s, OrderRecord record, NewOrderItemInfo info)
    {
        var order = record.Order;
        var store = s.Store(order.nlOutletCode);
        if (info.Quantity <= 0)
            throw ApiException.Bad("You must supply a quantity");
        if (info.OriginalItemToDeleteCode > 0)
            RemoveLines(record, new[] { info.OriginalItemToDeleteCode });

        var plu = info.ItemCode;
        if (info.ItemType == 51)
        {
            // The product is WebProductCode where given (package lines send the size's PLU as ItemCode), else ItemCode.
            var product = MenuEndpoints.Product(s, info.WebProductCode > 0 ? info.WebProductCode : info.ItemCode);
            var size = product.Sizes.FirstOrDefault(z => z.nlWebModifierCode == info.ProductModifierCode)
                       ?? product.Sizes.FirstOrDefault(z => z.nlPLUCode == info.ItemCode)
                       ?? product.Sizes.FirstOrDefault(z => z.lDefaultProduct) ?? product.Sizes.First();
            plu = size.nlPLUCode;
        }
        var item = s.Seed.Items.FirstOrDefault(i => i.Plu == plu);
        decimal unit;
        string description;
        bool taxable;
        switch (info.OrderItemType)
        {
            case OrderItemType.Tip:
            case OrderItemType.OpenItem:
                unit = info.OpenPrice;
                description = item?.Description ?? (info.OrderItemType == OrderItemType.Tip ? "Tip" : "Open item");
                taxable = info.OrderItemType != OrderItemType.Tip && (item?.Taxable ?? true);
                break;
            case OrderItemType.DeliveryCharge:
            case OrderItemType.DeliveryItem:
                unit = info.OpenPrice != 0 ? info.OpenPrice : item?.Price ?? s.Seed.Delivery.Config?.DeliveryFeeValue ?? 0;
                description = item?.Description ?? "Delivery";
                taxable = item?.Taxable ?? false;
                break;
            default:
                item ??= s.Item(plu);
                unit = item.Price;
                description = item.Description;
                taxable = item.Taxable;
                break;
        }
        if (unit < 0)
            throw ApiException.Bad("A price may not be negative.");
        if (!ServerState.Sells(store, plu))
            throw ApiException.Bad($"{description} is not sold at {store.Store.OutletName}.");

        OpenOrderItem parent = null;
        if (info.ParentItemCode > 0)
        {
            parent = record.Items.FirstOrDefault(i => i.nlOrderItemNumber == info.ParentItemCode)
                     ?? throw ApiException.Bad($"Line {info.ParentItemCode} is not on order {order.nlOrderNumber}.");
            // A package's lines are in the package's price unless their group adds its own price.
            if (info.AssociatedGroupCode > 0 && !info.ContributePrice)
                unit = 0;
        }
        if (info.RewardId > 0)
        {
            if (order.nlOnlineID == null || !s.RewardsOffered.ContainsKey((order.nlOnlineID.Value, info.RewardId)) ||
                s.RewardsRedeemed.Contains((order.nlOnlineID.Value, info.RewardId)))
                throw ApiException.Bad($"Reward {info.RewardId} is not available to this order's customer.");
            unit = 0;
        }

        var line = NewLine(s, record, plu, info.Quantity, description, unit * info.Quantity);
        // The app takes a parent number of 0 as a top-level line.
        line.nlParentOrderItemNumber = parent?.nlOrderItemNumber ?? 0;
        line.lPackageHeader = s.Seed.Packages.ContainsKey(plu);
        line.nlPackageGroup = info.AssociatedGroupCode > 0 ? info.AssociatedGroupCode : null;
        line.tModifierMask = info.ModifierMask ?? "";
        line.tBaseItemMask = info.Mask ?? "";
        line.nlWebModifierCode = info.ProductModifierCode;
        line.nlWebMenuCode2 = info.WebMenuCode2;
        line.nlRewardId = info.RewardId;
        line.tExtraData = info.ExtraData;
        line.tOnlineInstructions = info.Instructions;
        if (!taxable)
            record.Untaxed.Add(line.nlOrderItemNumber);
        // A base item's modifier mask names its build items (as its mask does); any other item's is positional.
        var modifiers = s.Seed.BaseItems.ContainsKey(plu) ? Masks(info.ModifierMask) : ModifierMask(s, store, plu, info.ModifierMask);
        AddModifierLines(s, record, line, Masks(info.Mask).Concat(modifiers));
        order.dFirstItemEntered ??= ServerState.LocalNow(store);
        return line;
    }

    private static OpenOrderItem NewLine(ServerState s, OrderRecord record, int plu, double quantity, string description, decimal total)
    {
        var order = record.Order;
        var line = new OpenOrderItem
        {
            nlOutletCode = order.nlOutletCode, nlOrderNumber = order.nlOrderNumber, dTradingDate = order.dTradingDate,
            nlOrderItemNumber = record.NextItemNumber++, nlSalesItem = plu, nsSalesQuantity = quantity,
            tCellDescription = description, ncSalesTotal = total, nlAdverbNumber = 0, dAddedSystemDate = s.NextItemStamp(), IsAvailable = true,
            OnlineSalesItemTime = s.Seed.Items.FirstOrDefault(i => i.Plu == plu)?.SalesTime
        };
        record.Items.Add(line);
        return line;
    }

    /// <summary>
    /// A base item's mask as the server reads it: "code:quantity" pairs (code a PLU) separated by commas,
    /// semicolons, bars or spaces; a code alone means one. Quantities are the whole wanted count.
    /// </summary>
    public static IEnumerable<(int Code, int Quantity)> Masks(string mask)
    {
        foreach (var token in (mask ?? "").Split(new[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var parts = token.Split(':', '=');
            if (!int.TryParse(parts[0], out var code) || (parts.Length > 1 && !int.TryParse(parts[1], out _)))
                throw ApiException.Bad($"The modifier mask is not readable: {mask}");
            yield return (code, parts.Length > 1 ? int.Parse(parts[1]) : 1);
        }
    }

    /// <summary>
    /// An item's modifier mask as the app makes it: one digit for each of its modifiers, in the order the
    /// store is sent them (groups by Order, then as listed), the digit the wanted count (0 none, 1, 2 double).
    /// The app does not name modifiers by code here: its modifier control rewrites a tapped modifier's code.
    /// </summary>
    public static IEnumerable<(int Code, int Quantity)> ModifierMask(ServerState s, SeedStore store, int plu, string mask)
    {
        mask ??= "";
        var modifiers = MenuEndpoints.ModifierGroups(s, store, plu).OrderBy(g => g.Order).SelectMany(g => g.Modifiers).ToList();
        if (mask.Length > modifiers.Count || !mask.All(char.IsDigit))
            throw ApiException.Bad($"The modifier mask is not readable: {mask}");
        return mask.Select((digit, i) => (modifiers[i].ModifyingCode, digit - '0'));
    }

    /// <summary>
    /// Lines under the item for each modifier that differs from the item's default; extras are charged. The line's
    /// description is the modifier's name and its adverb (NO, ADD...) is apart, as the app puts the two together.
    /// </summary>
    private static void AddModifierLines(ServerState s, OrderRecord record, OpenOrderItem header, IEnumerable<(int Code, int Quantity)> wanted)
    {
        var defaults = Defaults(s, header.nlSalesItem ?? 0);
        var chosen = new Dictionary<int, int>();
        foreach (var (code, quantity) in wanted)
            chosen[code] = quantity;
        foreach (var (code, quantity) in chosen)
        {
            if (!defaults.TryGetValue(code, out var standard))
                throw ApiException.Bad($"Modifier {code} does not go with {header.tCellDescription}.");
            if (quantity == standard)
                continue;
            var modifier = s.Item(code);
            var (adverb, word) = quantity == 0 ? (2, "NO") : quantity < standard ? (4, "LESS") : standard == 0 ? (1, "ADD") : (3, "EXTRA");
            var price = quantity > standard ? modifier.Price * (quantity - standard) * (decimal)(header.nsSalesQuantity ?? 1) : 0;
            var line = NewLine(s, record, code, quantity, modifier.Description, price);
            line.nlParentOrderItemNumber = header.nlOrderItemNumber;
            line.nlAdverbNumber = adverb;
            line.tAdverbDescription = word;
            line.dAddedSystemDate = header.dAddedSystemDate;
            if (!modifier.Taxable || record.Untaxed.Contains(header.nlOrderItemNumber))
                record.Untaxed.Add(line.nlOrderItemNumber);
        }
    }

    /// <summary>The modifiers and build items an item takes, with the quantity it comes with.</summary>
    private static Dictionary<int, int> Defaults(ServerState s, int plu)
    {
        var defaults = new Dictionary<int, int>();
        if (s.Seed.Modifiers.TryGetValue(plu, out var groups))
            foreach (var m in groups.SelectMany(g => g.Modifiers))
                defaults[m.ModifyingCode] = m.OriginalQuantity ?? m.Quantity ?? 0;
        if (s.Seed.BaseItems.TryGetValue(plu, out var buildGroups))
            foreach (var b in buildGroups.SelectMany(g => g.OnlineBaseSalesItemGroupItems))
                defaults[b.nlModifyingCode] = b.OriginalQuantity;
        return defaults;
    }

    /// <summary>Removes lines and everything under them (modifiers, package lines).</summary>
    public static void RemoveLines(OrderRecord record, IEnumerable<int> numbers)
    {
        foreach (var number in numbers)
        {
            var line = record.Items.FirstOrDefault(i => i.nlOrderItemNumber == number)
                       ?? throw ApiException.Bad($"Line {number} is not on order {record.Order.nlOrderNumber}.");
            var doomed = new HashSet<int> { line.nlOrderItemNumber };
            bool grew;
            do
            {
                grew = false;
                foreach (var child in record.Items.Where(i => i.nlParentOrderItemNumber is int p && doomed.Contains(p)))
                    grew |= doomed.Add(child.nlOrderItemNumber);
            } while (grew);
            record.Items.RemoveAll(i => doomed.Contains(i.nlOrderItemNumber));
        }
    }

    /// <summary>Line totals with tax, coupons off the net, tax on what is taxable after coupons, and the gross.</summary>
    public static void Totals(ServerState s, OrderRecord record)
    {
        var order = record.Order;
        var store = s.Store(order.nlOutletCode);
        foreach (var line in record.Items)
        {
            line.ncNetTotal = line.ncSalesTotal ?? 0;
            var lineTax = record.Untaxed.Contains(line.nlOrderItemNumber) ? 0 : Round(line.ncNetTotal.Value * store.TaxRate);
            line.ncGrossTotal = line.ncNetTotal + lineTax;
        }
        var itemsNet = record.Items.Sum(i => i.ncNetTotal ?? 0);
        var taxableNet = record.Items.Where(i => !record.Untaxed.Contains(i.nlOrderItemNumber)).Sum(i => i.ncNetTotal ?? 0);
        var remaining = itemsNet;
        foreach (var adjustment in record.Adjustments)
        {
            var coupon = record.Coupons[adjustment.nlAdjTrackingCode];
            var value = Math.Min(remaining, coupon.Percent > 0 ? Round(itemsNet * coupon.Percent / 100) : coupon.Amount);
            adjustment.ncAdjustValue = value;
            remaining -= value;
        }
        var adjust = itemsNet - remaining;
        var tax = Round(Math.Max(0, taxableNet - adjust) * store.TaxRate);
        // The order's tax is spread over its taxable lines, the rounding left on the last, so the lines add up to it.
        var taxed = record.Items.Where(i => !record.Untaxed.Contains(i.nlOrderItemNumber)).ToList();
        if (taxed.Count > 0)
            taxed[^1].ncGrossTotal += tax - taxed.Sum(i => i.ncGrossTotal - i.ncNetTotal);
        order.ncTotalAdjustValue = adjust;
        order.ncNetTotal = remaining;
        order.ncTotalTaxValue = tax;
        order.ncGrossTotal = remaining + tax;
        order.dTotalled = ServerState.LocalNow(store);
        order.OpenOrderTaxItemizers.Refill(new[]
        {
            new OpenOrderTaxItemizer { nlOrderNumber = order.nlOrderNumber, nlOutletCode = order.nlOutletCode, dTradingDate = order.dTradingDate, nlTaxTypeCode = 1, ncTaxTotal = tax, tCreatedTerminalNumber = "WEB" }
        });
        order.OpenOrderItems.Refill(record.Items);
        order.OpenAdjustmentsTrackings.Refill(record.Adjustments);
    }

    public static decimal Round(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);

    /// <summary>Closes the order; a signed-in loyalty member earns points for it. Returns the order number.</summary>
    public static int Close(ServerState s, OrderRecord record, string payment)
    {
        var order = record.Order;
        if (record.Items.Count == 0)
            throw ApiException.Bad($"Order {order.nlOrderNumber} has no items.");
        var store = s.Store(order.nlOutletCode);
        Totals(s, record);
        record.Closed = true;
        record.ClosedAt = ServerState.LocalNow(store);
        record.Payment = payment;
        order.dClosedDate = record.ClosedAt;
        order.tClosedTerminalNumber = "WEB";
        order.nbStatusIndicator = 1;
        var member = s.MemberFor(order.nlOnlineID);
        if (member != null)
        {
            member.PointsEarned += (int)Math.Floor(order.ncGrossTotal ?? 0) * s.Seed.Loyalty.PointsPerDollar;
            member.Visits++;
            member.Transactions++;
            LoyaltyEndpoints.CompleteChallenges(s, member);
        }
        return order.nlOrderNumber;
    }

    /// <summary>
    /// The package lines the app sends in one go (its "items" message): a JSON array of NewOrderItemInfo, or XML
    /// with one element per item whose child elements or attributes are NewOrderItemInfo's property names.
    /// </summary>
    public static List<NewOrderItemInfo> PackageItems(string message)
    {
        message = (message ?? "").Trim();
        try
        {
            if (message.StartsWith("["))
                return JsonConvert.DeserializeObject<List<NewOrderItemInfo>>(message, Api.Settings);
            if (message.StartsWith("<"))
            {
                var doc = XDocument.Parse(message);
                return doc.Descendants().Where(e => Fields(e).ContainsKey("ItemCode")).Select(e =>
                {
                    var info = new NewOrderItemInfo();
                    foreach (var (name, value) in Fields(e))
                    {
                        var property = typeof(NewOrderItemInfo).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (property == null || !property.CanWrite || string.IsNullOrEmpty(value))
                            continue;
                        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        if (type.IsEnum)
                            property.SetValue(info, Enum.Parse(type, value, true));
                        else if (type == typeof(string) || type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime))
                            property.SetValue(info, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                    }
                    return info;
                }).ToList();
            }
        }
        catch (Exception e) when (e is JsonException or System.Xml.XmlException or FormatException or ArgumentException)
        {
            throw ApiException.Bad("The package items are not readable: " + e.Message);
        }
        throw ApiException.Bad("The package items are not readable: expected a JSON array or XML.");
    }

    private static Dictionary<string, string> Fields(XElement e)
    {
        var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var a in e.Attributes())
            fields[a.Name.LocalName] = a.Value;
        foreach (var c in e.Elements().Where(c => !c.HasElements))
            fields[c.Name.LocalName] = c.Value;
        return fields;
    }
}
