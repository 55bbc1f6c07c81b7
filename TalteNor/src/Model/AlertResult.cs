/*
 * Defines two small result types: an offer paired with a boolean outcome, and a popout page
 * request with two flags.
 */
using static TalteNor.Helpers.Enums;

namespace TalteNor.Model
{
    public class AlertResult
    {
        public TalteNor.CheetahLoyalty.Model.Offer Offer { get; set; }
        public bool Result { get; set; }
    }

    public class PopoutMenuOption
    {
        public PopoutPages Page { get; set; }
        public bool ClosePopupFirst { get; set; } = true;
        public bool PopoutAfterChange { get; set; } = true;
        /// <summary>
        /// Both flags default to true, matching the property initializers, which the constructor
        /// then overwrites.
        /// </summary>
        public PopoutMenuOption(PopoutPages page, bool closePopupFirst = true, bool popoutAfterChange = true)
        {
            Page = page;
            ClosePopupFirst = closePopupFirst;
            PopoutAfterChange = popoutAfterChange;
        }
    }
}
