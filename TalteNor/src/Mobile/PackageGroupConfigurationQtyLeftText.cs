/*
 * Three converters for customisation screens: a selection count message for a package group, a 0.2
 * or 1 fade value driven by an item's quantity, and a quantity word for a customise item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;

namespace TalteNor.Mobile
{

	public class PackageGroupConfigurationQtyLeftText : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				if (value == null)
				{
					return "";
				}

				OnlinePackageGroup packageGroup = value as OnlinePackageGroup;

				if (packageGroup != null && packageGroup.OnlinePackageItems != null)
				{
					// Sums every item's Quantity against the minimum; items with quantities 1 and
					// 2 in a group with minimum 4 give "YOU HAVE SELECTED 3 OF 4".
					return string.Format("YOU HAVE SELECTED {0} OF {1}", packageGroup.OnlinePackageItems.Sum(q => q.Quantity), (int)packageGroup.niMinimumSelections);
				}

				return "";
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

	public class QuantityToTextFadeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				CustomizeItem item = value as CustomizeItem; // DataContext
				// A null parameter throws here and the catch returns 0.2, the dimmed value.
				string strPara = parameter.ToString();

				if (item == null)
				{
					return 0.2;
				}

				// Parameter "0" dims at a quantity of zero or less and "1" at two or more; a null
				// Quantity meets neither comparison, so it returns 1.
				if (strPara == "0" && item.Quantity <= 0)
				{
					return 0.2;
				}

				if (strPara == "1" && item.Quantity >= 2)
				{
					return 0.2;
				}

				return 1;
			}
			catch (Exception)
			{
				return 0.2;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}


	public class QuantityToTextConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				CustomizeItem item = value as CustomizeItem;

				if (item == null)
				{
					return "NONE";
				}

				// A ModifyingCode of 2 selects the NoMod text helper; a null Quantity is passed on
				// as 0.
				return (item.ModifyingCode == 2) ? TalteNor.Controls.ControlHelper.GetTextFromNumberNoMod(item.Quantity.GetValueOrDefault()) : TalteNor.Controls.ControlHelper.GetTextFromNumber(item.Quantity.GetValueOrDefault());
			}
			catch (Exception)
			{
				return "NONE";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
