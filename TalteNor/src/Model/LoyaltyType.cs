/*
 * Four kinds of loyalty event: an impression or a click, each for an ad or an offer.
 */
namespace TalteNor.Model
{
    public enum LoyaltyType
    {
        AdImpression ,
        OfferImpression,
        AdClicked,
        OfferClicked
    }
}
