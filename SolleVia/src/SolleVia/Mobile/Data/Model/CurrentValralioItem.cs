namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The offer or advert the user opened, and which of the two it is.
    /// </summary>
    public class CurrentValralioItem
    {
        public ValralioItem ValralioType { get; set; }
        public ValralioBaseItem Item { get; set; }
    }
}
