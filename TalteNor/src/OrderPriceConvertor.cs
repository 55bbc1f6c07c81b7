/*
 * Holds the one-way converters for order and store screens. OrderPriceConvertor turns an
 * OpenOrderItem into a two-decimal price string and hides zero prices on add-ons and child lines.
 * OrderConsolidationConverter consolidates a list of order items and keeps only top-level lines
 * that are not the delivery fee or tip sales items. Three store converters join the non-empty
 * address fields of a StoreLocation into comma-separated text. Two image converters turn a URL or
 * a package group's first item into an image, falling back to the bundled no-image resource when
 * graphics are disabled. Every ConvertBack throws, so these converters only serve source-to-target
 * bindings.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalteNor
{
    /// <summary>
    /// display price, add-on and package items with a zero price display empty
    /// </summary>
    public class OrderPriceConvertor : IValueConverter
    {

        /// <summary>
        /// The checks run in order and the first match wins. A package header with a total shows
        /// that total. Otherwise a zero total on an add-on, child or parented item shows empty, a
        /// missing total gives null, and anything else shows the total to two decimals.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null)
                {
                    OpenOrderItem orderItem = (OpenOrderItem)value;
                    // Looked up before the branches, but only used by the zero-price check further
                    // down.
                    OpenOrderItem parent = OrderFunctions.ParentItem(orderItem);

                    // A package header shows its total even when it is zero, so 0 becomes "0.00";
                    // a header without a total falls through to the item rules.
                    if (orderItem.lPackageHeader.HasValue && orderItem.lPackageHeader.Value && orderItem.ncSalesTotal.HasValue)
                    {
                        return orderItem.ncSalesTotal.Value.ToString("0.00");
                    }
                    else
                    {
                        //add on or package item
                        if ((orderItem.nlAdverbNumber > 0 || orderItem.nlParentOrderItemNumber != 0) && orderItem.ncSalesTotal.HasValue && orderItem.ncSalesTotal.Value == 0)
                        {
                            // An add-on (nlAdverbNumber above zero) or a child line (nonzero
                            // nlParentOrderItemNumber) priced at zero shows nothing rather than
                            // "0.00".
                            return "";
                        }
                        // Covers items that OrderFunctions.ParentItem links to a parent even when
                        // the fields checked above did not mark them. A null total compares
                        // unequal to 0 here, so it moves on to the null check.
                        if (parent != null && orderItem.ncSalesTotal == 0)
                        {
                            return "";
                        }
                        if (!orderItem.ncSalesTotal.HasValue)
                        {
                            // Gives null, not an empty string, when the item has no total at all.
                            return null;
                        }
                        // Round-trips through a string using the invariant culture both ways, so
                        // the value is read the same whatever the device culture.
                        decimal total = decimal.Parse(orderItem.ncSalesTotal.Value.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

                        // Formatted with the current culture, so 12.5 shows as "12.50" or "12,50"
                        // depending on the device.
                        return total.ToString("0.00");
                    }
                }
                else
                {
                    return null;
                }



            }
            catch (Exception ex)
            {
                // An invalid cast, such as a value that is not an OpenOrderItem, lands here and
                // shows as null.
                return null;
            }
        }

        /// <summary>
        /// Throws because the price text is display-only and cannot be turned back into an item.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Consolidate Orders
    /// </summary>
    public class OrderConsolidationConverter : IValueConverter
    {
        /// <summary>
        /// Returns the filtered, consolidated sequence, or null for a null value or a failure while
        /// setting it up.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }
                // Starts empty, so without a delivery configuration only child lines are dropped.
                var ignoreItem = new List<int>();
                // DeliveryConfig is read only when a DeliveryHelper is registered, so the
                // converter still works where no delivery service exists.
                var deliveryConfig = TalteNor.ServiceProvider.IsServiceRegistered<DeliveryHelper>() ? TalteNor.ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig : null;
                if (deliveryConfig != null)
                {
                    // Lines whose nlSalesItem equals the delivery fee or delivery tip sales item
                    // are left out of the result.
                    ignoreItem = new List<int>() { deliveryConfig.DeliveryFeeSalesItem, deliveryConfig.DeliveryTipSalesItem };
                }
                // Where is lazy: the filter runs when the binding target enumerates the result,
                // outside this try block. A null nlSalesItem is read as 0. Only lines with
                // nlParentOrderItemNumber 0 are kept, so child lines drop out after consolidation.
                return Common.ConsolidateOrder((IEnumerable<OpenOrderItem>)value, true).Where(q => q.nlParentOrderItemNumber == 0 && !ignoreItem.Contains(q.nlSalesItem.GetValueOrDefault()));
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Shows only Address1 of a StoreLocation, trimmed the same way as the other store converters.
    /// </summary>
    public class StoreLine1Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {

                // The as cast yields null for any value that is not a StoreLocation, which then
                // shows as an empty string.
                SolleVia.Mobile.Data.Model.StoreLocation item = value as SolleVia.Mobile.Data.Model.StoreLocation;
                if (item == null)
                {
                    return "";
                }
                string address = "";

                if (!string.IsNullOrEmpty(item.Address1))
                {
                    address += string.Format("{0}, ", item.Address1);
                }
                // Spaces are trimmed before commas because the text ends in ", ", so "A1, "
                // becomes "A1," and then "A1". A field that itself ends in a comma loses that
                // comma too.
                address = address.TrimEnd(' ');
                address = address.TrimEnd(',');
                return address;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Builds the second address line from Address2 through Address5 and Zipcode, skipping null or
    /// empty fields.
    /// </summary>
    public class StoreLine2Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                SolleVia.Mobile.Data.Model.StoreLocation item = value as SolleVia.Mobile.Data.Model.StoreLocation;
                if (item == null)
                {
                    return "";
                }
                string address = "";
                if (!string.IsNullOrEmpty(item.Address2))
                {
                    address += string.Format("{0}, ", item.Address2);
                }
                if (!string.IsNullOrEmpty(item.Address3))
                {
                    address += string.Format("{0}, ", item.Address3);
                }
                if (!string.IsNullOrEmpty(item.Address4))
                {
                    address += string.Format("{0}, ", item.Address4);
                }
                if (!string.IsNullOrEmpty(item.Address5))
                {
                    address += string.Format("{0}, ", item.Address5);
                }
                if (!string.IsNullOrEmpty(item.Zipcode))
                {
                    address += string.Format("{0}, ", item.Zipcode);
                }
                // For example Address2 "B", an empty Address3 and Zipcode "Z" give "B, Z, ", which
                // is trimmed to "B, Z".
                address = address.TrimEnd(' ');
                address = address.TrimEnd(',');
                return address;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Joins Address1 through Address5 and Zipcode in that order; when every field is empty the
    /// result is an empty string.
    /// </summary>
    public class StoreLocationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {

                SolleVia.Mobile.Data.Model.StoreLocation item = value as SolleVia.Mobile.Data.Model.StoreLocation;
                if (item == null)
                {
                    return "";
                }
                string address = "";

                if (!string.IsNullOrEmpty(item.Address1))
                {
                    address += string.Format("{0}, ", item.Address1);
                }
                if (!string.IsNullOrEmpty(item.Address2))
                {
                    address += string.Format("{0}, ", item.Address2);
                }
                if (!string.IsNullOrEmpty(item.Address3))
                {
                    address += string.Format("{0}, ", item.Address3);
                }
                if (!string.IsNullOrEmpty(item.Address4))
                {
                    address += string.Format("{0}, ", item.Address4);
                }
                if (!string.IsNullOrEmpty(item.Address5))
                {
                    address += string.Format("{0}, ", item.Address5);
                }
                if (!string.IsNullOrEmpty(item.Zipcode))
                {
                    address += string.Format("{0}, ", item.Zipcode);
                }
                address = address.TrimEnd(' ');
                address = address.TrimEnd(',');
                return address;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// Converts URL strings to images
    /// </summary>
    public class StringImageRemoteConverter : IValueConverter
    {
        /// <summary>
        /// Converts a URL string into an image source
        /// </summary>
        /// <param name="value">The URL path to the image [string]</param>
        /// <param name="targetType">[not used]</param>
        /// <param name="parameter">[not used]</param>
        /// <param name="culture">[not used]</param>
        /// <returns>An image source, the no-image resource when graphics are disabled or the URL is empty</returns>
        public object Convert(object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Any failure in this block falls back to the no-image resource, including a null
            // value, where value.ToString() throws.
            try
            {

                SettingsViewModel setting = ServiceProvider.GetService<SettingsViewModel>(); ;
                // Disabled graphics take precedence, so no remote image is requested even for a
                // valid URL.
                if (setting.DisableGraphics || string.IsNullOrEmpty(value.ToString()))
                {
                    return ImageSource.FromResource("TalteNor.Mobile.Images.NoImage.png");
                }
                else
                {
                    // new Uri(string) needs an absolute URI; relative or malformed text throws and
                    // is caught below.
                    return ImageSource.FromUri(new Uri(value.ToString()));

                }
            }
            catch
            {
                return ImageSource.FromResource("TalteNor.Mobile.Images.NoImage.png");
            }
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value">[not used]</param>
        /// <param name="targetType">[not used]</param>
        /// <param name="parameter">[not used]</param>
        /// <param name="culture">[not used]</param>
        /// <returns>Not implemented</returns>
        public object ConvertBack(object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Get the image of a package group's first item
    /// </summary>
    public class PackageGroupImageConverter : IValueConverter
    {
        /// <summary>
        /// Converts a package group into the image of its first item
        /// </summary>
        /// <param name="value">The package group [PackageProductGroup]</param>
        /// <param name="targetType">[not used]</param>
        /// <param name="parameter">[not used]</param>
        /// <param name="culture">[not used]</param>
        /// <returns>The image of the group's first item, or the no-image resource</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                SettingsViewModel setting = ServiceProvider.GetService<SettingsViewModel>(); ;
                if (setting.DisableGraphics)
                {
                    return ImageSource.FromResource("TalteNor.Mobile.Images.NoImage.png");
                }
                // Values that are not a PackageProductGroup skip to the no-image resource.
                var group = value as PackageProductGroup;
                if (group != null)
                {
                    // Stays empty when the group has no items, and that empty name is still passed
                    // to ImageFunctions.FormatWebImageAddress.
                    string imageName = "";
                    if (group.Items != null && group.Items.Any())
                    {
                        // FirstOrDefault after Any always finds an element here; a null first
                        // element would throw and land in the catch.
                        imageName = group.Items.FirstOrDefault().tImageName;
                    }
                    return ImageFunctions.FormatWebImageAddress(imageName);
                }
                return ImageSource.FromResource("TalteNor.Mobile.Images.NoImage.png");
            }
            catch (Exception ex)
            {
                // This catch returns an empty string rather than an image source, unlike the
                // no-image fallback used in the other branches.
                return "";
            }
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value">[not used]</param>
        /// <param name="targetType">[not used]</param>
        /// <param name="parameter">[not used]</param>
        /// <param name="culture">[not used]</param>
        /// <returns>Not implemented</returns>
        public object ConvertBack(object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
