using System.Xml.Linq;
using Newtonsoft.Json;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using TalteNor.Model;

namespace TalteNor
{
    /// <summary>
    /// Helpers the view models share: times at a store, the modifier masks of an order line, and
    /// the lists the forms offer.
    ///
    /// A modifier mask is positional: one digit for each modifier of an item, in the order the groups
    /// (by Order) and their modifiers come from the server, the digit its quantity (0, 1 or 2). The
    /// modifier control rewrites a modifier's ModifyingCode when tapped (2 less, 5 more), so the mask
    /// does not name modifiers by it. A base item mask lists "code:quantity" pairs separated by
    /// commas, one for each item of its build groups (code: nlModifyingCode; in a choice group the
    /// chosen item has quantity 1, the others 0). UTC offsets are in minutes, store (or device) local
    /// time less UTC, so -300 for five hours behind UTC.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The trading areas an order is closed to (OpenOrder.nbClosedDestination) besides the
        /// pickup areas of a store.
        /// </summary>
        public enum TradingAreaCodes
        {
            CastleBasement = 1,
            ContactlessDineIn = 2,
            WayfareDelivery = 3
        }

        /// <summary>
        /// The time utcOffset minutes away from dateTime: a UTC time and a store's offset give the
        /// store's local time.
        /// </summary>
        public static DateTime GetLocalDateTime(DateTime dateTime, int utcOffset)
        {
            return dateTime.AddMinutes(utcOffset);
        }

        /// <summary>
        /// The device's UTC offset in minutes at the given time.
        /// </summary>
        public static int GetUtcOffSet(DateTime dateTime)
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(dateTime).TotalMinutes;
        }

        /// <summary>
        /// One more of the modifier, at most 2 (double).
        /// </summary>
        public static void AddModifier(CustomizeItem item)
        {
            if (item == null || item.Quantity.GetValueOrDefault() >= 2)
                return;
            item.Quantity = item.Quantity.GetValueOrDefault() + 1;
            MarkChange(item);
        }

        /// <summary>
        /// One less of the modifier, at least 0 (none).
        /// </summary>
        public static void SubtractModifier(CustomizeItem item)
        {
            if (item == null || item.Quantity.GetValueOrDefault() <= 0)
                return;
            item.Quantity = item.Quantity.GetValueOrDefault() - 1;
            MarkChange(item);
        }

        /// <summary>
        /// As the modifier control marks a tap: selected when the quantity differs from the one the
        /// item came with, ModifyingCode 2 for less and 5 for more.
        /// </summary>
        private static void MarkChange(CustomizeItem item)
        {
            item.OriginalQuantity ??= 0;
            item.IsSelected = item.Quantity != item.OriginalQuantity;
            if (item.Quantity < item.OriginalQuantity)
                item.ModifyingCode = 2;
            if (item.Quantity > item.OriginalQuantity)
                item.ModifyingCode = 5;
        }

        /// <summary>
        /// The quantity of a line is fixed when it redeems a reward.
        /// </summary>
        public static bool CheckIsQtyReadOnly(RewardHolder rewardHolder, object data)
        {
            return rewardHolder?.IsReward == true || (data is OpenOrderItem item && item.nlRewardId > 0);
        }

        public static string GetModifierMask(IEnumerable<CustomizeGroup> groups)
        {
            if (groups == null)
                return "";
            return string.Concat(groups.SelectMany(g => g.Modifiers).Select(m => m.Quantity.GetValueOrDefault().ToString()));
        }

        /// <summary>
        /// Sets the modifiers' quantities from a mask made by GetModifierMask; modifiers past its end
        /// keep theirs. The quantities they came with are kept as their original quantities.
        /// </summary>
        public static void SelectedModifiersByMask(string mask, IEnumerable<CustomizeGroup> groups)
        {
            if (groups == null)
                return;
            mask ??= "";
            int i = 0;
            foreach (var item in groups.SelectMany(g => g.Modifiers))
            {
                item.OriginalQuantity ??= item.Quantity.GetValueOrDefault();
                if (i < mask.Length && char.IsDigit(mask[i]))
                {
                    item.Quantity = mask[i] - '0';
                    MarkChange(item);
                }
                i++;
            }
        }

        public static string GetBaseItemMask(IEnumerable<OnlineBaseSalesItemGroup> groups)
        {
            if (groups == null)
                return "";
            return string.Join(",", groups.Where(g => !g.IsModifyingMenu)
                .SelectMany(g => g.OnlineBaseSalesItemGroupItems)
                .Select(i => $"{i.nlModifyingCode}:{(i.IsSelected == true ? 1 : 0)}"));
        }

        public static string GetBaseItemModifierMask(IEnumerable<OnlineBaseSalesItemGroup> groups)
        {
            if (groups == null)
                return "";
            return string.Join(",", groups.Where(g => g.IsModifyingMenu)
                .SelectMany(g => g.OnlineBaseSalesItemGroupItems)
                .Select(i => $"{i.nlModifyingCode}:{i.Quantity.GetValueOrDefault()}"));
        }

        /// <summary>
        /// Applies the masks of GetBaseItemMask and GetBaseItemModifierMask to freshly loaded
        /// groups; items a mask does not name stay as they came. Each modifying item keeps the
        /// quantity it came with as its original quantity.
        /// </summary>
        public static void SelectBaseItemModifierMask(IEnumerable<OnlineBaseSalesItemGroup> groups, string baseItemMask, string modifierMask)
        {
            if (groups == null)
                return;
            var chosen = ReadMask(baseItemMask);
            var wanted = ReadMask(modifierMask);
            foreach (var group in groups)
            {
                foreach (var item in group.OnlineBaseSalesItemGroupItems)
                {
                    if (group.IsModifyingMenu)
                    {
                        item.OriginalQuantity = item.Quantity.GetValueOrDefault();
                        if (wanted.TryGetValue(item.nlModifyingCode, out var quantity))
                            item.Quantity = quantity;
                        item.IsSelected = item.Quantity != item.OriginalQuantity;
                    }
                    else if (chosen.TryGetValue(item.nlModifyingCode, out var selected))
                    {
                        item.IsSelected = selected > 0;
                    }
                }
            }
        }

        /// <summary>
        /// The code:quantity pairs of a mask; a code alone means one, and what is not a pair of
        /// numbers is skipped.
        /// </summary>
        private static Dictionary<int, int> ReadMask(string mask)
        {
            var pairs = new Dictionary<int, int>();
            foreach (var token in (mask ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var parts = token.Split(':');
                if (int.TryParse(parts[0], out var code))
                    pairs[code] = parts.Length > 1 && int.TryParse(parts[1], out var quantity) ? quantity : 1;
            }
            return pairs;
        }

        /// <summary>
        /// Merges top-level lines that are the same item made the same way (sales item, masks,
        /// instructions, reward) into one line with the quantities and totals added up. Lines with
        /// child lines are left as they are. With consolidate false the lines come back unchanged.
        /// </summary>
        public static IEnumerable<OpenOrderItem> ConsolidateOrder(IEnumerable<OpenOrderItem> items, bool consolidate)
        {
            if (items == null)
                return Enumerable.Empty<OpenOrderItem>();
            if (!consolidate)
                return items;

            var lines = items.ToList();
            bool HasChildren(OpenOrderItem item) =>
                lines.Any(q => q.nlParentOrderItemNumber == item.nlOrderItemNumber && item.nlOrderItemNumber != 0);

            var result = new List<OpenOrderItem>();
            var merged = new Dictionary<string, OpenOrderItem>();
            var copies = new HashSet<OpenOrderItem>();
            foreach (var item in lines)
            {
                if (item.nlParentOrderItemNumber.GetValueOrDefault() != 0 || HasChildren(item))
                {
                    result.Add(item);
                    continue;
                }

                var key = $"{item.nlSalesItem}|{item.tModifierMask}|{item.tBaseItemMask}|{item.tOnlineInstructions}|{item.nlRewardId}|{item.nlWebModifierCode}";
                if (!merged.TryGetValue(key, out var line))
                {
                    merged[key] = item;
                    result.Add(item);
                    continue;
                }

                // A copy, so the order's own lines keep their quantities.
                if (!copies.Contains(line))
                {
                    var copy = JsonConvert.DeserializeObject<OpenOrderItem>(JsonConvert.SerializeObject(line));
                    copy.OpenOrder = line.OpenOrder;
                    result[result.IndexOf(line)] = copy;
                    merged[key] = copy;
                    copies.Add(copy);
                    line = copy;
                }

                line.nsSalesQuantity = line.nsSalesQuantity.GetValueOrDefault() + item.nsSalesQuantity.GetValueOrDefault();
                line.ncNetTotal = line.ncNetTotal.GetValueOrDefault() + item.ncNetTotal.GetValueOrDefault();
                line.ncGrossTotal = line.ncGrossTotal.GetValueOrDefault() + item.ncGrossTotal.GetValueOrDefault();
                line.ncSalesTotal = line.ncSalesTotal.GetValueOrDefault() + item.ncSalesTotal.GetValueOrDefault();
            }

            return result;
        }

        /// <summary>
        /// One line of "quantity x description" for each (consolidated) line.
        /// </summary>
        public static string GetOrderDescription(IEnumerable<OpenOrderItem> items)
        {
            return string.Join(Environment.NewLine,
                ConsolidateOrder(items, true).Select(q => $"{q.nsSalesQuantity.GetValueOrDefault(1):0.##} x {q.tCellDescription}"));
        }

        /// <summary>
        /// The items of a package as an XML list, escaped to go as one query-string value.
        /// </summary>
        public static string GetPackageItemsString(IEnumerable<NewOrderItemInfo> items)
        {
            var xml = new XElement("Items",
                (items ?? Enumerable.Empty<NewOrderItemInfo>()).Select(i => new XElement("Item",
                    new XAttribute(nameof(i.ItemType), i.ItemType),
                    new XAttribute(nameof(i.ItemCode), i.ItemCode),
                    new XAttribute(nameof(i.Quantity), i.Quantity),
                    new XAttribute(nameof(i.ParentItemCode), i.ParentItemCode),
                    new XAttribute(nameof(i.ProductModifierCode), i.ProductModifierCode),
                    new XAttribute(nameof(i.AdverbCode), i.AdverbCode),
                    new XAttribute(nameof(i.AssociatedGroupCode), i.AssociatedGroupCode),
                    new XAttribute(nameof(i.ContributePrice), i.ContributePrice),
                    new XAttribute(nameof(i.Instructions), i.Instructions ?? ""),
                    new XAttribute(nameof(i.OrderItemNumber), i.OrderItemNumber),
                    new XAttribute(nameof(i.Mask), i.Mask ?? ""),
                    new XAttribute(nameof(i.ModifierMask), i.ModifierMask ?? ""),
                    new XAttribute(nameof(i.WebProductCode), i.WebProductCode),
                    new XAttribute(nameof(i.WebMenuCode2), i.WebMenuCode2))));
            return OrderFunctions.EncodeString(xml.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>
        /// The two-letter codes of the US states and DC, for the address forms.
        /// </summary>
        public static IEnumerable<string> LoadStates()
        {
            return new[]
            {
                "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN",
                "IA", "KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH",
                "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT",
                "VT", "VA", "WA", "WV", "WI", "WY"
            };
        }

        /// <summary>
        /// The questions a new user can pick for the security answer of the registration form.
        /// </summary>
        public static IEnumerable<string> LoadSecurityQuestions()
        {
            return new[]
            {
                "What was the name of your first pet?",
                "What city were you born in?",
                "What is your mother's maiden name?",
                "What was the name of your first school?",
                "What was the make of your first car?"
            };
        }
    }
}
