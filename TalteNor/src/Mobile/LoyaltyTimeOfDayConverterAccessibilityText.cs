/*
 * Builds an accessibility description of an offer's time-of-day window by prefixing the loyalty
 * helper's text.
 */
using System;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{
	public class LoyaltyTimeOfDayConverterAccessibilityText : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				string strResult = LoyaltyFunctions.GetTimeOfDayText(value);
				// Null or empty helper text is returned as it is, so the prefix never appears
				// alone; an exception gives an empty string.
				if (!string.IsNullOrEmpty(strResult))
				{
					strResult = "Offer available between " + strResult;
				}
				return strResult;
			}
			catch (Exception)
			{
				return "";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
