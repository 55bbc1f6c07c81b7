/*
 * Decides whether a days-of-the-week marker is shown for an offer or advert: true only when its
 * day list is non-empty but holds fewer than seven days.
 */
using System;
using System.Linq;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{

	public class DaysOfTheWeekEmptyVisabilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				if (value == null)
				{
					return false;
				}

				ValralioOffer offer = value as ValralioOffer;
				ValralioAdvert adv = value as ValralioAdvert;

				if (offer == null && adv == null)
				{
					return false;
				}

				// Offer checks run before advert checks; a list of 3 days gives true, while 7 days
				// or none give false.
				if (offer != null && offer.DaysOfTheWeek.Count == 7)
				{
					return false;
				}

				if (offer != null && offer.DaysOfTheWeek.Any())
				{
					return true;
				}

				if (adv != null && adv.DaysOfTheWeek.Count == 7)
				{
					return false;
				}

				if (adv != null && adv.DaysOfTheWeek.Any())
				{
					return true;
				}

				return false;
			}
			catch (Exception)
			{
				// A null DaysOfTheWeek list throws inside the try and so also yields false.
				return false;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
