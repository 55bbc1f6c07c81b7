/*
 * Returns true for four sales modes, A_LA_CARTE, AFTER_271 and the two delivery modes, and false
 * for null, non-int values and any other mode.
 */
using System;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{
	public class ShowSalesAreaAtCheckOutConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				bool visable = false;
				if (value != null && value is int)
				{
					int i = (int)value;
					// The checks are independent ifs that only ever set true, so their order does
					// not change the result.
					if (i == ((int)eMobileSalesModeTypes.A_LA_CARTE))
					{
						visable = true;
					}
					if (i == ((int)eMobileSalesModeTypes.AFTER_271))
					{
						visable = true;
					}
					if (i == ((int)eMobileSalesModeTypes.DELIVERY_THREE_TABS) || i == ((int)eMobileSalesModeTypes.DELIVERY_TALTENOR))
					{
						visable = true; // need to set the sales area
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
