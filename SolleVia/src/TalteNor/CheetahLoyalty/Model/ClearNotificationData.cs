/*
 * Holds one page of a paged notification list, read by Newtonsoft.Json from snake_case keys, with
 * each notification left untyped.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TalteNor.CheetahLoyalty.Model
{
    public class ClearNotificationData
    {
        [JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [JsonProperty("notifications")]
        public List<object> Notifications { get; set; }
    }
}
