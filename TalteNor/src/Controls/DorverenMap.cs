/*
 * A Map that also holds a list of CustomPin entries, each tying a Pin to Id and Url strings.
 * CustomPins starts empty, not null.
 */
using System.Collections.Generic;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Maps;
using Map = Microsoft.Maui.Controls.Maps.Map;

namespace TalteNor.Controls
{
    public class DorverenMap :  Map
    {
        public List<CustomPin> CustomPins {get;set;}=new List<CustomPin>();
        

        public DorverenMap()
            :base()
        {
           

        }
        public DorverenMap( MapSpan span)
            :base()
        {
            // Moves the view to span as soon as the base map is built.
            MoveToRegion(span);
        }
    }

    public class CustomPin
    {
        public Pin Pin { get; set; }
        public string Id { get; set; }
        public string Url { get; set; }
    }
}
