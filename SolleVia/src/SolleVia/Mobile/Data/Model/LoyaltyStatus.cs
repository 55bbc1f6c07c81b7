namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Whether an offer can be used now.
    /// </summary>
    public enum LoyaltyStatus
    {
        Available,
        NotAvailable,
        Redeemed,
        DoNotShow,
    }
}
