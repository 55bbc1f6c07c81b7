/*
 * Classifies an offer by CampaignId: 1 or 11 is mobile, 2 or 10 is at-castle, and a null offer is
 * neither.
 */
using TalteNor.CheetahLoyalty.Model;

namespace TalteNor;

public static class LoyaltyExtensions
{
    public static bool IsMobile(this Offer offer)
    {
        if (offer == null)
        {
            return false;
        }
        if (offer.CampaignId == 1 || offer.CampaignId == 11)
        {
            return true;
        }
        return false;
    }

    public static bool IsAtCastle(this Offer offer)
    {
        if (offer == null)
        {
            return false;
        }
        if (offer.CampaignId == 2 || offer.CampaignId == 10)
        {
            return true;
        }
        return false;
    }
}
