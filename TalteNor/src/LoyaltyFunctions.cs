/*
 * Turns loyalty offers from the CheetahLoyalty model into ValralioAdvert or ValralioOffer objects,
 * then answers display and availability questions about those converted objects.
 * ConvertOfferToValralio picks the shape, copies text fields with HTML stripped, and derives date
 * windows, minute-of-day windows, all seven days and a tag. GetTimeOfDayText, GetDaysOfTheWeekText
 * and the two availability checks read those same fields back. Because the conversion returns
 * object?, callers and the text helpers tell the two shapes apart by a type test. All members are
 * static and keep no state, though conversion writes the Dorveren dates back into the source
 * offer.
 */
global using TalteNor.CheetahLoyalty.Model;
using TalteNor.Helpers;
using TalteNor.Model;
using SolleVia.Mobile.Data.Model;

namespace TalteNor;

public class LoyaltyFunctions
{
    /// <summary>
    /// Sort Order for Rewards.
    /// </summary>
    /// <param name="level">bonus, adventurer, champion, legend</param>
    /// <returns></returns>
    public static int GetSortOrder(string level)
    {
        // level must not be null, since ToLower is called on it directly. Matching ignores case,
        // so "Champion" gives 2, and any name not listed falls to the default and sorts together
        // with "bonus" at 0.
        switch (level.ToLower())
        {
            case "bonus":
                return 0;
            case "adventurer":
                return 1;
            case "champion":
                return 2;
            case "legend":
                return 3;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Converts Loyalty Offers to ValralioOffer or ValralioAdvert, which we use to populate lists and parse contectual responses.
    /// </summary>
    /// <param name="offer"></param>
    /// <returns></returns>
    public static object? ConvertOfferToValralio(TalteNor.CheetahLoyalty.Model.Offer offer)
    {
        // Stays null only on the null-offer return; each branch below assigns it.
        object? response = null;
        if (offer is null)
        {
            return null;
        }

        try
        {
            // A non-empty banner link is what selects the advert shape; an offer with no ExtraJson
            // or an empty BannerLink becomes a ValralioOffer instead. Both branches apply the same
            // date, daily-time, colour, extended-data, day and tag steps, so a change to one
            // branch usually needs the same change in the other.
            if (!string.IsNullOrEmpty(offer.ExtraJson?.BannerLink))
            {
                var resp = new ValralioAdvert()
                {
                    Placement = "",
                    Id = offer.Id,

                    Channel = "",
                    AdvertUrl = offer.ExtraJson?.BannerLink,
                    Title = offer.Heading?.StripHTML(),
                    Description = offer.Body?.StripHTML(),
                    Heading = offer.Heading?.StripHTML(),
                    Subject = offer.Subject?.StripHTML(),
                    SubHeading = offer.Subheading?.StripHTML(),
                    Details = offer.Details?.StripHTML(),
                    IsActive = false,
                    StartDate = offer.ResponseStartDate,
                    EndDate = offer.ResponseEndDate,
                    IsBanner = false,
                    ImageUrl = offer.ImageUrl,
                    Weight = offer.CampaignRank,

                    IsReward = offer.IsReward,
                    CampaignId = offer.CampaignId,

                    Color = offer.Color
                };

                // An offer counts as active only when it can still be responded to and has not
                // been clipped; otherwise IsActive keeps the false set above, which
                // IsOfferAvailable later reads.
                if (offer.Respondable && !offer.IsClipped)
                {
                    resp.IsActive = true;
                }

                // The Dorveren dates override the response dates on both the result and the source
                // offer. The later daily-time steps read offer.ResponseStartDate and
                // ResponseEndDate, so this must run before them.
                if (offer.DorverenExpiryStateDate.HasValue)
                {
                    resp.StartDate = offer.DorverenExpiryStateDate;
                    offer.ResponseStartDate = offer.DorverenExpiryStateDate;
                }

                if (offer.DorverenExpiryEndDate.HasValue)
                {
                    resp.EndDate = offer.DorverenExpiryEndDate;
                    offer.ResponseEndDate = offer.DorverenExpiryEndDate;
                }

                // The daily start is the time of day of ResponseStartDate, which by now may hold
                // the Dorveren date. Example: a start at 17:30 gives 1050 minutes. When
                // offer.StartDate is null the daily start is cleared, even if ResponseStartDate
                // has a value.
                if (offer.StartDate == null)
                {
                    resp.DailyStartTime = null;
                }
                else if (offer.ResponseStartDate.HasValue)
                {
                    resp.DailyStartTime = Convert.ToInt32(offer.ResponseStartDate.Value.TimeOfDay.TotalMinutes);
                }

                // Same rule for the end: 21:00 gives 1260, and a null offer.EndDate clears it.
                if (offer.EndDate == null)
                {
                    resp.DailyEndTime = null;
                }
                else if (offer.ResponseEndDate.HasValue)
                {
                    resp.DailyEndTime = Convert.ToInt32(offer.ResponseEndDate.Value.TimeOfDay.TotalMinutes);
                }

                //HTML End Date came in 12 pm instead of midnight.
                //added here to standardize and avoid '12 am' time of day.
                if (resp.DailyStartTime.GetValueOrDefault() == 0 && resp.DailyEndTime.GetValueOrDefault() == 1439)
                {
                    // GetValueOrDefault treats a missing value as 0, so a start of 0 or none with
                    // an end of 1439, that is 00:00 to 23:59, counts as the whole day. Both limits
                    // are dropped, leaving only the date window and the days of the week to
                    // restrict it.
                    resp.DailyStartTime = null;
                    resp.DailyEndTime = null;
                }

                // A non-empty Background from ExtraJson replaces the Color copied from the offer.
                if (offer.ExtraJson != null && !string.IsNullOrEmpty(offer.ExtraJson.Background))
                {
                    resp.Color = offer.ExtraJson.Background;
                }

                // MenuID is parsed with Convert.ToInt32, so a non-numeric value throws a
                // FormatException, which the catch below logs and rethrows; a missing or empty
                // MenuID gives 0. Adverts always carry an empty promo code.
                var extended = new ValralioExtendedData()
                {
                    menuitemId = string.IsNullOrEmpty(offer.ExtraJson?.MenuID) ? 0 : Convert.ToInt32(offer.ExtraJson?.MenuID),
                    promoCode = ""
                };

                // The extended data is kept on the result as a JSON string, not as an object.
                resp.ExtendedData = Newtonsoft.Json.JsonConvert.SerializeObject(extended);

                // The values 0 to 6 match the (int)DateTime.Now.DayOfWeek numbers that
                // IsAdvertAvailable and IsOfferAvailable test, so conversion never limits the
                // days.
                resp.DaysOfTheWeek = new List<int> { 0, 1, 2, 3, 4, 5, 6 };
                // Exactly one of the two tags is added, chosen by IsMobile on the source offer.
                resp.Tags.Add(offer.IsMobile() ? "in_app_offers" : "in_store_offers");
                resp.IsShowAndGo = offer.IsAtCastle();

                response = resp;
            }
            else
            {
                // InstanceID is the offer Id as text, and ImageDescription comes from Description;
                // the advert shape fills neither.
                var resp = new ValralioOffer
                {
                    Id = offer.Id,
                    InstanceID = offer.Id.ToString(),
                    Title = offer.Heading?.StripHTML(),
                    Description = offer.Body?.StripHTML(),
                    ImageDescription = offer.Description?.StripHTML(),
                    IsActive = false,
                    StartDate = offer.ResponseStartDate,
                    EndDate = offer.ResponseEndDate,
                    ImageUrl = offer.ImageUrl,
                    Weight = offer.CampaignRank,
                    TermsAndConditions = offer.AcceptanceText,
                    RepeatingOffer = false,
                    Heading = offer.Heading?.StripHTML(),
                    Subject = offer.Subject?.StripHTML(),
                    SubHeading = offer.Subheading?.StripHTML(),
                    Details = offer.Details?.StripHTML(),
                    IsReward = offer.IsReward,
                    CampaignId = offer.CampaignId,
                    Color = offer.Color

                };

                if (offer.DorverenExpiryStateDate.HasValue)
                {
                    resp.StartDate = offer.DorverenExpiryStateDate;
                    offer.ResponseStartDate = offer.DorverenExpiryStateDate;
                }

                if (offer.DorverenExpiryEndDate.HasValue)
                {
                    resp.EndDate = offer.DorverenExpiryEndDate;
                    offer.ResponseEndDate = offer.DorverenExpiryEndDate;
                }

                // RepeatingOffer becomes true only for the text "true" in any letter case. Any
                // other text gives false, and a missing value keeps the false set above.
                if (offer.ExtraJson != null && offer.ExtraJson.RepeatingOffer != null)
                {
                    resp.RepeatingOffer = offer.ExtraJson?.RepeatingOffer?.ToLower() == "true" ? true : false;
                }

                // Every converted offer starts with a redemption count of 1. IsOfferAvailable
                // reads this count to report Redeemed for inactive offers whose RepeatDaysNumber
                // is 0.
                resp.RedemptionCount = 1;
                resp.AlternativeImageUrl = offer.ExtraJson?.LcodeImage;

                if (offer.Respondable && !offer.IsClipped)
                {
                    resp.IsActive = true;
                }

                if (offer.StartDate == null)
                {
                    resp.DailyStartTime = null;
                }
                else if (offer.ResponseStartDate.HasValue)
                {
                    resp.DailyStartTime = Convert.ToInt32(offer.ResponseStartDate.Value.TimeOfDay.TotalMinutes);
                }

                if (offer.EndDate == null)
                {
                    resp.DailyEndTime = null;
                }
                else if (offer.ResponseEndDate.HasValue)
                {
                    resp.DailyEndTime = Convert.ToInt32(offer.ResponseEndDate.Value.TimeOfDay.TotalMinutes);
                }

                //HTML End Date came in 12 pm instead of midnight.
                //added here to standardize and avoid '12 am' time of day.
                if (resp.DailyStartTime.GetValueOrDefault() == 0 && resp.DailyEndTime.GetValueOrDefault() == 1439)
                {
                    resp.DailyStartTime = null;
                    resp.DailyEndTime = null;
                }


                if (offer.ExtraJson != null && !string.IsNullOrEmpty(offer.ExtraJson.Background))
                {
                    resp.Color = offer.ExtraJson.Background;
                }

                // Unlike the advert branch, the promo code comes from ExtraJson.Promo and is null
                // when ExtraJson is missing.
                var extended = new ValralioExtendedData()
                {
                    menuitemId = string.IsNullOrEmpty(offer.ExtraJson?.MenuID) ? 0 : Convert.ToInt32(offer.ExtraJson?.MenuID),
                    promoCode = offer.ExtraJson?.Promo
                };

                resp.ExtendedData = Newtonsoft.Json.JsonConvert.SerializeObject(extended);

                resp.DaysOfTheWeek = new List<int> { 0, 1, 2, 3, 4, 5, 6 };
                resp.Tags.Add(offer.IsMobile() ? "in_app_offers" : "in_store_offers");

                 resp.IsShowAndGo = offer.IsAtCastle();

                response = resp;
            }

            return response;
        }
        catch (Exception ex)
        {
            // The failure is logged, then rethrown with a bare throw, so the caller still sees the
            // original exception and stack trace.
            DorverenHelper.DorverenDebug("Error Parsing Offer: " + ex.FullMessage(false), true);
            throw;
        }
    }

    /// <summary>
    /// Get the start time and end time as a readable string.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string GetTimeOfDayText(object? value)
    {
        // Returns an empty string for null, for any type other than the two converted shapes, and
        // when either daily limit is missing.
        if (value == null)
        {
            return "";
        }

        var offer = value as ValralioOffer;
        var advert = value as ValralioAdvert;

        if (offer == null && advert == null)
        {
            return "";
        }

        // Offer times take priority; an advert is only read when the value is not a ValralioOffer.
        // Example: 1050 to 1260 gives "05:30 PM - 09:00 PM".
        if (offer != null && offer.DailyStartTime.HasValue && offer.DailyEndTime.HasValue)
        {
            // Minutes are added to today's midnight only to get a clock time. "hh:mm tt" gives a
            // two-digit 12-hour hour with the current culture's AM/PM designator.
            var start = DateTime.Now.Date.AddMinutes(offer.DailyStartTime.Value);
            var end = DateTime.Now.Date.AddMinutes(offer.DailyEndTime.Value);

            return $"{start.ToString("hh:mm tt")} - {end.ToString("hh:mm tt")}";
        }
        else if (advert != null && advert.DailyStartTime.HasValue && advert.DailyEndTime.HasValue)
        {
            var start = DateTime.Now.Date.AddMinutes(advert.DailyStartTime.Value);
            var end = DateTime.Now.Date.AddMinutes(advert.DailyEndTime.Value);

            return $"{start.ToString("hh:mm tt")} - {end.ToString("hh:mm tt")}";
        }
        else
        {
            return "";
        }

    }

    /// <summary>
    /// Get a string represenation of days the Plexure offer or advert is valid for.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string GetDaysOfTheWeekText(object? value)
    {
        if (value == null)
        {
            return "";
        }

        var offer = value as ValralioOffer;
        var advert = value as ValralioAdvert;

        if (offer == null && advert == null)
        {
            return "";
        }

        // Each day number is turned into text by PlexureDayOfTheWeek and followed by a comma, and
        // TrimEnd removes the last comma. So {0, 1} yields the two day texts joined by a single
        // comma, and an empty list yields an empty string.
        var result = "";
        if (offer != null)
        {
            offer.DaysOfTheWeek.ForEach(q => result += $"{q.PlexureDayOfTheWeek()},");
            return result.TrimStart().TrimEnd(',');
        }
        else if (advert != null)
        {
            advert.DaysOfTheWeek.ForEach(q => result += $"{q.PlexureDayOfTheWeek()},");
            return result.TrimStart().TrimEnd(',');
        }
        else
        {
            return "";
        }

    }

    /// <summary>
    /// Check to see if advert is avaliable, dates, times and day of the week.
    /// </summary>
    /// <param name="advert"></param>
    /// <returns></returns>
    public static LoyaltyStatus IsAdvertAvailable(ValralioAdvert advert)
    {
        try
        {
            if (advert is null)
            {
                return LoyaltyStatus.NotAvailable;
            }

            // DayOfWeek as an int runs from 0 for Sunday to 6 for Saturday, the same numbering
            // ConvertOfferToValralio puts into DaysOfTheWeek.
            var day = (int)DateTime.Now.DayOfWeek;

            // The date window is tested only when both dates are set, and its ends are exclusive:
            // at exactly StartDate or EndDate the advert is not available.
            if (!(advert.StartDate == null || advert.EndDate == null))
            {
                if (DateTime.Now <= advert.StartDate || DateTime.Now >= advert.EndDate)
                {
                    return LoyaltyStatus.NotAvailable;
                }
            }

            // The daily window is inclusive and measured from today's midnight. Example: 1050 to
            // 1260 allows 17:30 through 21:00, and at 21:00:30 the advert is not available.
            if (advert.DailyStartTime != null && advert.DailyEndTime != null)
            {
                if (DateTime.Now < DateTime.Now.Date.AddMinutes((double)advert.DailyStartTime) || DateTime.Now > DateTime.Now.Date.AddMinutes((double)advert.DailyEndTime))
                {
                    return LoyaltyStatus.NotAvailable;
                }
            }

            // A null day list places no limit, while an empty list rejects every day.
            if (advert.DaysOfTheWeek != null && !advert.DaysOfTheWeek.Contains(day))
            {
                return LoyaltyStatus.NotAvailable;
            }

            // Available is returned only after all three checks pass; the catch only rethrows.
            return LoyaltyStatus.Available;

        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// Is offer valid, redeemed, or respondable.
    /// Dates, times, days, and repeating days etc.
    /// </summary>
    /// <param name="offer"></param>
    /// <returns></returns>
    public static LoyaltyStatus IsOfferAvailable(ValralioOffer offer)
    {
        try
        {
            // A null offer is NotAvailable. After that, the three inactive checks run before any
            // date or time test, so an inactive offer can return early whatever its dates.
            if (offer is null)
            {
                return LoyaltyStatus.NotAvailable;
            }

            //if our offergot deactivated and it's a 'repeating offer'
            if (!offer.IsActive && offer.RepeatingOffer)
            {
                return LoyaltyStatus.NotAvailable;
            }

            //this is used for showing off offers if a member redeemed it..however.
            //if the item is not active they are no longer redeemable
            if (!offer.IsActive && offer.RepeatDaysNumber > 0)
            {
                return LoyaltyStatus.NotAvailable;
            }

            //if the offer is not active, it has a repeat number of 0 and it has a count of one for REDEMPTIONCOUNT
            if (!offer.IsActive && offer.RepeatDaysNumber == 0 && offer.RedemptionCount > 0)
            {
                // ConvertOfferToValralio sets RedemptionCount to 1, so an inactive offer that is
                // not repeating and has RepeatDaysNumber 0 ends here as Redeemed rather than
                // NotAvailable.
                return LoyaltyStatus.Redeemed;
            }

            var day = (int)DateTime.Now.DayOfWeek;

            // The date, daily-time and day checks work as in IsAdvertAvailable: the date ends are
            // exclusive, the minute window is inclusive, and a null day list means no limit.
            if (!(offer.StartDate == null || offer.EndDate == null))
            {
                if (DateTime.Now <= offer.StartDate || DateTime.Now >= offer.EndDate)
                {
                    return LoyaltyStatus.NotAvailable;
                }
            }

            if (offer.DailyStartTime != null && offer.DailyEndTime != null)
            {
                if (DateTime.Now < DateTime.Now.Date.AddMinutes((double)offer.DailyStartTime) || DateTime.Now > DateTime.Now.Date.AddMinutes((double)offer.DailyEndTime))
                {
                    return LoyaltyStatus.NotAvailable;
                }
            }

            if (offer.DaysOfTheWeek != null && !offer.DaysOfTheWeek.Contains(day))
            {
                return LoyaltyStatus.NotAvailable;
            }

            if (!offer.IsActive)
            {
                // Reached only by an inactive offer that passed every time check and matched none
                // of the inactive rules above, for example RepeatDaysNumber 0 with RedemptionCount
                // 0. Such an offer is hidden rather than marked not available.
                return LoyaltyStatus.DoNotShow;
            }

            return LoyaltyStatus.Available;
        }
        catch (Exception ex)
        {
            throw;
        }

    }
}
