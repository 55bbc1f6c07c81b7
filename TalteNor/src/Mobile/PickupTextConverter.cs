/*
 * Chooses the prompt text for the current sales mode: delivery modes ask for a delivery date and
 * time, and dine-in shows nothing.
 */
using System;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{

	public class PickupTextConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				// Null falls back to the pickup date prompt; other values are matched by their
				// ToString form, so a boxed int and a numeric string of the same mode both match.
				if (value == null)
				{
					return "SET YOUR PICKUP DATE & TIME";
				}
				else if (value.ToString() == ((int)eMobileSalesModeTypes.SET_YOUR_PICKUP_LOCATION).ToString())
				{
					return "SET YOUR PICKUP LOCATION";
				}
				else if (value.ToString() == ((int)eMobileSalesModeTypes.DINE_IN).ToString())
				{
					return "";
				}
				else if (value.ToString() == ((int)eMobileSalesModeTypes.DELIVERY_THREE_TABS).ToString() ||
						 value.ToString() == ((int)eMobileSalesModeTypes.DELIVERY_TALTENOR).ToString())
				{
					return "SET YOUR DELIVERY DATE & TIME";
				}

				return "SET YOUR PICKUP DATE & TIME";
			}
			catch (Exception)
			{
				return "SET YOUR PICKUP DATE & TIME";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
