namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The tags that say where an offer is shown.
    /// </summary>
    public static class ValralioTags
    {
        public const string InAppOffers = "in_app_offers";
        public const string InStoreOffers = "in_store_offers";
    }
}
