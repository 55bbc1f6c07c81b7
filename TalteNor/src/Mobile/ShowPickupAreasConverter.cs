/*
 * Returns true only when the value is the boxed int of the pickup-location sales mode, and false
 * for null and every other mode.
 */
using System;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{
	public class ShowPickupAreasConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				bool visable = false;
				// A numeric string of the same mode fails the int test and gives false.
				if (value != null && value is int)
				{
					int i = (int)value;
					if (i == ((int)eMobileSalesModeTypes.SET_YOUR_PICKUP_LOCATION))
					{
						visable = true; // show it when the user must select pickup address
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
