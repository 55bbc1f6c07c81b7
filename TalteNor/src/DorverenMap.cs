/*
 * A Map that can open centred on a given region and carries a list of CustomPin entries, each
 * tying a Pin to an Id and a Url.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace TalteNor
{
    public class DorverenMap : Map
    {
        public DorverenMap()
        {
        }

        public DorverenMap(MapSpan span)
        {
            MoveToRegion(span);
        }

        /// <summary>
        /// Starts as an empty list, so callers can add pins without a null check.
        /// </summary>
        public List<CustomPin> CustomPins { get; set; } = new List<CustomPin>();
    }

    public class CustomPin
    {
        public Pin Pin { get; set; }
        public string Id { get; set; }
        public string Url { get; set; }
    }
}
