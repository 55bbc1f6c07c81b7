/*
 * Holds one page of a paged list of offer responses, read by Newtonsoft.Json, with the page and
 * entry totals next to typed OfferResponse items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TalteNor.CheetahLoyalty.Model
{
    public class OfferResponseData
    {
        [JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [JsonProperty("responses")]
        public List<OfferResponse> Responses { get; set; }
    }
}
