namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// One page of a history or favourites list: PageSize rows starting at row StartIndex.
    /// </summary>
    public class PagingInformation
    {
        public int StartIndex { get; set; }

        public int PageSize { get; set; }
    }
}
