/*
 * Turns favorite, closed-order and open-order items into FormattedItem display values holding
 * quantity text, description and, for closed and open orders, price text. Each overload first
 * finds the item's parent line among the same order's items. When that parent's quantity is above
 * 1, the child's quantity is divided by it, so children show a per-parent count. Modifier lines
 * (nlAdverbNumber > 0) get a blank quantity and a description prefixed with their modifier text.
 * For prices, package headers show their children's summed net total, while children of a package
 * and zero-total children show blank.
 */
using System.Globalization;
using System.Linq;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor
{
    public class FormatHelper
    {
        /// <summary>
        /// Only Quantity and Description are set here; Price keeps whatever FormattedItem starts
        /// with.
        /// </summary>
        public static FormattedItem FormatItem(OnlineFavoriteItem favoriteItem)
        {
            var formattedItem = new FormattedItem();

            // The parent is searched among the items of the same favorite; when nothing matches,
            // parentItem is null and the item's own quantity is used unchanged.
            var parentItem = favoriteItem.OnlineFavorite.OnlineFavoriteItems
                .FirstOrDefault(q => q.nlOrderItemNumber == favoriteItem.nlParentOrderItemNumber);

            decimal quantity;

            // Example: a child quantity of 6 under a parent quantity of 2 gives 6.0 / 2.0 = 3, and
            // the invariant-culture string "3" parses back to decimal 3.
            if (parentItem != null && parentItem.nsSalesQuantity > 1)
            {
                quantity = decimal.Parse(((double)favoriteItem.nsSalesQuantity / (double)parentItem.nsSalesQuantity)
                            .ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                quantity = decimal.Parse(favoriteItem.nsSalesQuantity
                    .ToString(CultureInfo.InvariantCulture));
            }

            if (parentItem != null && parentItem.lPackageHeader)
            {
                formattedItem.Quantity = quantity.ToString("0");
            }
            else
            {
                formattedItem.Quantity = quantity.ToString("0");
            }

            // Modifier lines show no quantity, overriding the value computed above.
            if (favoriteItem.nlAdverbNumber > 0)
            {
                formattedItem.Quantity = "";
            }

            // Example: modifier text "Extra" and sales text "Cheese" give "Extra Cheese"; other
            // lines use the sales description alone.
            var description = favoriteItem.nlAdverbNumber > 0
                ? string.Format("{0} {1}", favoriteItem.tModifierDescription,
                    favoriteItem.tSalesDescription)
                : favoriteItem.tSalesDescription;

            formattedItem.Description = description;

            return formattedItem;
        }

        public static FormattedItem FormatItem(ClosedOrderItem closedOrderItem)
        {
            var formattedItem = new FormattedItem();

            // The HasValue check makes a top-level item with no parent number yield a null parent
            // instead of matching a sibling.
            var parentItem = closedOrderItem.ClosedOrder.ClosedOrderItems.FirstOrDefault(q =>
                closedOrderItem.nlParentOrderItemNumber.HasValue
                    && q.nlOrderItemNumber == closedOrderItem.nlParentOrderItemNumber.Value);

            decimal quantity = default(decimal);

            // If either quantity is null inside this branch, quantity stays at its default of 0
            // and is shown as "0".
            if (parentItem != null && parentItem.nsSalesQuantity > 1)
            {
                if (closedOrderItem.nsSalesQuantity != null && parentItem.nsSalesQuantity != null)
                    quantity = decimal.Parse((closedOrderItem.nsSalesQuantity.Value / parentItem.nsSalesQuantity.Value)
                        .ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                quantity = decimal.Parse(closedOrderItem.nsSalesQuantity.ToString());
            }

            if (parentItem != null && parentItem.lPackageHeader)
            {
                formattedItem.Quantity = quantity.ToString("0");
            }
            else
            {
                formattedItem.Quantity = quantity.ToString("0");
            }

            if (closedOrderItem.nlAdverbNumber > 0)
            {
                formattedItem.Quantity = "";
            }

            var description = closedOrderItem.nlAdverbNumber > 0
                ? string.Format("{0} {1}", closedOrderItem.tAdverbDescription,
                    closedOrderItem.tSalesDescription)
                : closedOrderItem.tSalesDescription;

            formattedItem.Description = description;

            // A package header's price is the sum of its direct children's net totals, with null
            // totals counting as 0. Example: children at 2.50 and 1.25 show "3.75". The header
            // then returns before the checks below.
            if (closedOrderItem.lPackageHeader)
            {
                var total = closedOrderItem.ClosedOrder.ClosedOrderItems
                    .Where(q => q.nlParentOrderItemNumber.HasValue && q.nlParentOrderItemNumber.Value == closedOrderItem.nlOrderItemNumber)
                    .Select(q => q.ncNetTotal.GetValueOrDefault()).Sum();

                formattedItem.Price = total.ToString("0.00");

                return formattedItem;
            }

            // A modifier with a zero net total shows a blank price rather than "0.00".
            if (closedOrderItem.nlAdverbNumber > 0 && closedOrderItem.ncNetTotal == default(decimal))
            {
                formattedItem.Price = "";

                return formattedItem;
            }

            // Children of a package header show no price, because their amounts are already
            // included in the header's sum. Other children show blank only when their total is
            // zero.
            if (parentItem != null)
            {
                if (parentItem.lPackageHeader)
                {
                    formattedItem.Price = "";

                    return formattedItem;
                }

                if (closedOrderItem.ncNetTotal == default(decimal))
                {
                    formattedItem.Price = "";

                    return formattedItem;
                }
            }

            // Top-level items, and priced children of non-package parents, fall through to here
            // and are shown with two decimals.
            formattedItem.Price = decimal.Parse(closedOrderItem.ncNetTotal.ToString()).ToString("0.00");

            return formattedItem;
        }

        public static FormattedItem FormatItem(OpenOrderItem openOrderItem)
        {
            var formattedItem = new FormattedItem();

            decimal quantity = default(decimal);

            // The parent lookup for open orders goes through OrderFunctions.ParentItem instead of
            // searching the sibling list inline.
            var parentItem = OrderFunctions.ParentItem(openOrderItem);

            if (parentItem != null && parentItem.nsSalesQuantity > 1)
            {
                if (openOrderItem.nsSalesQuantity != null && parentItem.nsSalesQuantity != null)
                    quantity = decimal.Parse((openOrderItem.nsSalesQuantity.Value / parentItem.nsSalesQuantity.Value)
                        .ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                quantity = decimal.Parse(openOrderItem.nsSalesQuantity.ToString());
            }

            // Here lPackageHeader is nullable, and null is treated the same as false.
            if (parentItem != null && parentItem.lPackageHeader != null && parentItem.lPackageHeader.Value)
            {
                formattedItem.Quantity = quantity.ToString("0");
            }
            else
            {
                formattedItem.Quantity = quantity.ToString("0");
            }

            if (openOrderItem.nlAdverbNumber > 0)
            {
                formattedItem.Quantity = "";
            }

            var description = openOrderItem.nlAdverbNumber > 0 ? string.Format("{0} {1}", openOrderItem.tAdverbDescription,
                openOrderItem.tCellDescription) : openOrderItem.tCellDescription;

            formattedItem.Description = description;

            // This uses the same summing rule as closed orders, applied to the open order's items.
            if (openOrderItem.lPackageHeader != null && openOrderItem.lPackageHeader.Value)
            {
                var total = openOrderItem.OpenOrder.OpenOrderItems
                    .Where(q => q.nlParentOrderItemNumber.HasValue && q.nlParentOrderItemNumber.Value == openOrderItem.nlOrderItemNumber)
                    .Select(q => q.ncNetTotal.GetValueOrDefault()).Sum();

                formattedItem.Price = total.ToString("0.00");

                return formattedItem;
            }

            if (openOrderItem.nlAdverbNumber > 0 && openOrderItem.ncNetTotal == default(decimal))
            {
                formattedItem.Price = "";

                return formattedItem;
            }

            if (parentItem != null)
            {
                if (parentItem.lPackageHeader != null && parentItem.lPackageHeader.Value)
                {
                    formattedItem.Price = "";

                    return formattedItem;
                }

                if (openOrderItem.ncNetTotal == default(decimal))
                {
                    formattedItem.Price = "";

                    return formattedItem;
                }
            }

            formattedItem.Price = decimal.Parse(openOrderItem.ncNetTotal.ToString())
                .ToString("0.00");

            return formattedItem;
        }
    }
}
