/*
 * Formats a number of seconds as a countdown string, "hh:mm:ss" when at least an hour remains and
 * "mm:ss" otherwise.
 */
using System;
using Xamarin.Forms;

namespace TalteNor.Mobile
{

	public class CountDownConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				// Convert.ToInt32 turns null into 0, giving "00:00"; text that is not a number
				// lands in the catch.
				TimeSpan t = DateTime.Now.AddSeconds(System.Convert.ToInt32(value)) - DateTime.Now;

				// For 3725 seconds the hour part is 1, so the text is 01:02:05.
				if (t.Hours > 0)
				{
					return t.Hours.ToString("00") + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
				}
				else
				{
					return t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
				}
			}
			catch (Exception)
			{
				return "ERROR";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
