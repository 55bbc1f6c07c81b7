/*
 * Builds a selection-count caption for an OnlinePackageGroup. It returns an empty string for any
 * other value, for a group without items, or on an exception.
 */
using TalteNor.Controls;
using System;
using System.Globalization;
using System.Linq;

namespace TalteNor
{
    public class PackageGroupConfigurationQtyLeftText  : IValueConverter
    {
        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            try
            {
                if (value == null)
                    return "";
                var itemGroup = value as SolleVia.Mobile.Data.Model.OnlinePackageGroup;
                if (itemGroup != null && itemGroup.OnlinePackageItems != null)
                {
                    // The second number comes from niMinimumSelections, and the first is the sum
                    // of the item quantities. Items with quantities 1 and 2 and a minimum of 3
                    // give "YOU HAVE SELECTED 3 OF 3".
                    int maxSelected = (int)itemGroup.niMinimumSelections;
                    int qtyUsed = itemGroup.OnlinePackageItems.Sum(q => q.Quantity);

                    return $"YOU HAVE SELECTED {qtyUsed} OF {maxSelected}";
                   
                }
                return "";
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotImplementedException();
        }
    }
}
