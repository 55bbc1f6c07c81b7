/*
 * Reports whether the value is an open order with at least one item, inverted when the parameter
 * is "!".
 */
using System;
using System.Linq;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{

	public class OrderVisableConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				bool r = true;

				// Starting from an empty string keeps a null parameter from triggering inversion.
				string strPara = ""; 
				if (parameter != null)
				{
					strPara = parameter.ToString();
				}
				if (value == null)
				{
					r = false;
				}

				OpenOrder order = value as OpenOrder;
				if (order == null)
				{
					r = false;
				}

				if (order != null && order.OpenOrderItems == null)
				{
					r = false;
				}

				if (order != null && order.OpenOrderItems != null)
				{
					// This replaces the earlier assignments whenever the item list exists, so an
					// empty list gives false and "!" turns that into true; an exception returns
					// false without inversion.
					r = order.OpenOrderItems.Any();
				}

				if (strPara == "!")
				{
					return !r;
				}

				return r;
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
