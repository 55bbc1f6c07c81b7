/*
 * Builds the display text for one OpenOrderItem. It uses the cell description, prefixed by the
 * adverb description when nlAdverbNumber is positive. Child items without an adverb are marked
 * with "> ". Online instructions follow on a new, tab-indented line.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Globalization;

namespace TalteNor
{
    public class OrderDescriptionConvertor : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                OpenOrderItem item = (OpenOrderItem)value;
                string result = item.nlAdverbNumber > 0 ? string.Format("{0} {1}", item.tAdverbDescription, item.tCellDescription) : item.tCellDescription;
                if (item.nlParentOrderItemNumber != 0 && item.nlAdverbNumber == 0)
                {
                    // For example a child cell "Fries" becomes "> Fries", while a child with an
                    // adverb gets no marker.
                    result = "> " + result;
                }
                if (!string.IsNullOrEmpty(item.tOnlineInstructions))
                {
                    result += string.Format("\r\n\t{0}", item.tOnlineInstructions);
                }
                return result;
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
