namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Extra data of an offer, kept as JSON in ExtendedData: the menu item it adds and its
    /// promotion code.
    /// </summary>
    public class ValralioExtendedData
    {
        public int menuitemId { get; set; }
        public string promoCode { get; set; }
    }
}
