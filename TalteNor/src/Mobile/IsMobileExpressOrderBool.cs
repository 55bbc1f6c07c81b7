/*
 * Two boolean converters, each of which inverts its answer when the parameter is "!". The first is
 * true for the two take-away sales modes. The second is true when an order item's number is in the
 * order view model's list of items added to favourites.
 */
using System;
using SolleVia.Mobile.Data.Model;

namespace TalteNor
{
	public class IsMobileExpressOrderBool : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				bool r = false;
				if (value == null)
				{
					r = false;
				}
				// Only a boxed int is tested, so a numeric string or any other type stays false.
				if (value is int)
				{
					int iSalesMode = (int)value;
					if (iSalesMode == ((int)eMobileSalesModeTypes.TAKE_AWAY_TALTENOR))
					{
						r = true;
					}
					if (iSalesMode == ((int)eMobileSalesModeTypes.TAKE_AWAY_THREE_TABS))
					{
						r = true;
					}
				}
				// Any exception lands in the catch and returns false, even when "!" was passed.
				if (parameter != null && parameter.ToString() == "!")
				{
					return !r;
				}
				return r;
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	public class FavStatusSavedBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				bool r = false;
				if (value != null)
				{
					OpenOrderItem orderItem = value as OpenOrderItem;

					if (orderItem != null)
					{
						// Reward items return false before the "!" check, so they stay false
						// whether or not the parameter asks for inversion.
						if (orderItem.nlRewardId > 0)
						{
							return false;
						}
						// The view model is fetched from the service provider on each
						// conversion, not passed in.
						TalteNor.ViewModel.OrderViewModel vm = ServiceProvider.GetService<TalteNor.ViewModel.OrderViewModel>();

						if (vm != null && vm.ItemsAddedToFavs.Contains(orderItem.nlOrderItemNumber))
						{
							r = true;
						}
					}
				}
				if (parameter != null && parameter.ToString() == "!")
				{
					return !r;
				}
				return r;
			}
			catch (Exception ex)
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
