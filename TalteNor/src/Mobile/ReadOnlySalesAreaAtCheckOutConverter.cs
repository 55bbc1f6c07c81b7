/*
 * Returns whether the sales area is displayed at checkout: true for every value except the two
 * delivery sales modes.
 */
using System;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{
	public class ReadOnlySalesAreaAtCheckOutConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				bool visable = true;
				// Null and non-int values, including numeric strings, keep the default of true.
				if (value != null && value is int)
				{
					int i = (int)value;
					// The delivery modes give false here while ShowSalesAreaAtCheckOutConverter
					// gives true for them.
					if (i == ((int)eMobileSalesModeTypes.DELIVERY_THREE_TABS) || i == ((int)eMobileSalesModeTypes.DELIVERY_TALTENOR))
					{
						visable = false; // dont show it when a delivery order because the user cannot change it
					}
				}
				return visable;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
