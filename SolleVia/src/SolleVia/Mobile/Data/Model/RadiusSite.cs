namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The table-service site a beacon belongs to.
    /// </summary>
    public class RadiusSite
    {
        public string SiteId { get; set; }
        public string Name { get; set; }
        public string StoreNumber { get; set; }
    }
}
