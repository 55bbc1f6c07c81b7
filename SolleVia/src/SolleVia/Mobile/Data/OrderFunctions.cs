using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolleVia.Mobile.Data.Model;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Small helpers for orders and the lists that hold them. ForEach and ToObservableCollection are
    /// extension methods, so any file that uses SolleVia.Mobile.Data can call them on a sequence.
    /// </summary>
    public static class OrderFunctions
    {
        /// <summary>
        /// Escapes text for use as one query-string value; null gives "".
        /// </summary>
        public static string EncodeString(string value)
        {
            return Uri.EscapeDataString(value ?? "");
        }

        /// <summary>
        /// Runs action on every element, in order. A null sequence does nothing.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            if (items == null)
                return;

            // Copied first, so the action may add to or remove from the collection it walks.
            foreach (var item in items.ToList())
                action(item);
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }

        /// <summary>
        /// The line of the same order whose nlOrderItemNumber is this line's nlParentOrderItemNumber;
        /// null for a top-level line or a line not attached to an order.
        /// </summary>
        public static OpenOrderItem ParentItem(OpenOrderItem item)
        {
            if (item?.OpenOrder?.OpenOrderItems == null || item.nlParentOrderItemNumber.GetValueOrDefault() == 0)
                return null;

            return item.OpenOrder.OpenOrderItems.FirstOrDefault(q => q.nlOrderItemNumber == item.nlParentOrderItemNumber);
        }
    }
}
