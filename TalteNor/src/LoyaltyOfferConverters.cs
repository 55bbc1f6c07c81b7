/*
 * Value converters for XAML bindings that turn loyalty offers and challenge categories into
 * filtered lists, campaign labels and visibility flags. Campaign ids 1 and 11 versus 2 and 10 are
 * the same pairs that LoyaltyExtensions uses. Every ConvertBack throws, so these converters
 * support one-way bindings only.
 */
using TalteNor.CheetahLoyalty.Model;
using System.Globalization;
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Extensions;
using static TalteNor.CheetahLoyalty.Model.ChallengeCategory;
using SolleVia.Mobile.Data.Model;

namespace TalteNor;

/// <summary>
/// Filters a list of offers to the mobile or the in-store campaigns and drops the first item .. used by horizontal listview
/// </summary>
public class RewardOfferConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        try
        {
            if (value == null)
            {
                return null;
            }

            // A missing parameter or 0 selects campaigns 1 and 11, and any other number selects 2
            // and 10. A non-numeric parameter throws into the catch.
            int filterCode = 0;
            if(parameter != null)
            filterCode = System.Convert.ToInt32(parameter);

            var challenges = (IEnumerable<Offer>)value;
            var returnObj = new ObservableCollection<Offer>();

            if (challenges != null)
            {
                returnObj = new ObservableCollection<Offer>(challenges.ToList());



                if (filterCode == 0)
                {
                    returnObj = returnObj.Where(q => q.CampaignId == 1 || q.CampaignId == 11).ToObservableCollection();
                }
                else
                {
                    returnObj = returnObj.Where(q => q.CampaignId == 2 || q.CampaignId == 10).ToObservableCollection();

                }
            }

            // remove the first item
            if (returnObj.Any())
            {
                // Removal happens after filtering, so the dropped item is the first matching
                // offer, not the first offer of the input. A filter with one match yields an empty
                // list.
                returnObj.RemoveAt(0);

            }

            return returnObj;
        }
        catch (Exception ex)
        {
            // On any failure, such as a value that is not an IEnumerable of Offer, the original
            // value is passed through unfiltered.
            return value;
        }

    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {

        throw new NotImplementedException();
    }

}



public class RewardOfferTypeConverter : IValueConverter
{
    /// <summary>
    /// A value that is not a ValralioOffer makes the cast throw and yields "N/A", as does any campaign
    /// outside the two pairs.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        try
        {
            if (value == null)
            {
                return null;
            }

            var offer =(ValralioOffer)value;

            if (offer != null)
            {
                if (offer.CampaignId == 1 || offer.CampaignId == 11)
                {
                    return "Mobile";
                }
                else if (offer.CampaignId == 2 || offer.CampaignId == 10)
                {
                    return "At-Castle";
                }
            }

            return "N/A";

        }
        catch (Exception ex)
        {
            return "N/A";
        }
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}



public class ChallengeCategoryCountVisability : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        try
        {
            if (value == null)
            {
                return false;
            }

            var visible = false;

            // True when at least one category holds at least one challenge; a null Challenges list
            // throws and ends in false.
            visible = ((ObservableCollection<ChallengeCategory>)value).SelectMany(q => q.Challenges).Any();

            // A parameter of "!" inverts the flag so a binding can hide the target when challenges
            // exist. The null and exception paths return false without inversion.
            if (parameter != null && parameter.ToString() == "!")
            {
                visible = !visible;
            }


            return visible;
        }
        catch (Exception ex)
        {
            return false;
        }

    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {

        throw new NotImplementedException();
    }

}
