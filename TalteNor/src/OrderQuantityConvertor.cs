/*
 * Turns an OpenOrderItem into its displayed quantity. A line under a parent whose quantity is
 * above 1 shows its quantity per parent unit, and other lines show their own quantity. Lines under
 * a package header are right-aligned to three characters. Failures show an empty string.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Globalization;

namespace TalteNor
{
    public class OrderQuantityConvertor : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                decimal qty = 0;

                OpenOrderItem orderItem = (OpenOrderItem)value;


                OpenOrderItem parent = null;
                if (orderItem != null)
                {
                    parent = SolleVia.Mobile.Data.OrderFunctions.ParentItem(orderItem);
                }
                if (parent != null)
                {
                    if (parent.nsSalesQuantity > 1)
                    {
                        // A child with quantity 6 under a parent with quantity 3 shows 2; a null
                        // child quantity leaves qty at 0.
                        if (orderItem.nsSalesQuantity != null && parent.nsSalesQuantity != null)
                        {
                            // Formatting and parsing both use the invariant culture, so decimals
                            // are read the same in every culture.
                            qty = decimal.Parse((orderItem.nsSalesQuantity.Value / parent.nsSalesQuantity.Value).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        }
                    }
                    else if (orderItem != null)
                    {

                        // Uses the current culture both ways; a null quantity gives empty text,
                        // which decimal.Parse rejects, so the catch returns an empty string.
                        qty = decimal.Parse(orderItem.nsSalesQuantity.ToString());
                    }
                }
                else
                {
                    if (orderItem != null)
                    {
                        qty = decimal.Parse(orderItem.nsSalesQuantity.ToString());
                    }
                }
                if (parent != null)
                {
                    if (parent.lPackageHeader.HasValue)
                    {
                        if (parent.lPackageHeader.Value)
                        {
                            // Package children are padded to three characters, so 2 becomes "  2";
                            // both return paths round qty to a whole number with the "0" format.
                            return qty.ToString("0").PadLeft(3, ' ');
                        }
                    }
                }
                // A null value reaches this point with qty still 0, so it shows "0".
                return qty.ToString("0");
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
