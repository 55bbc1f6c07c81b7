namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Which kind of item a CurrentValralioItem holds.
    /// </summary>
    public enum ValralioItem
    {
        Offer,
        Advert,
    }
}
