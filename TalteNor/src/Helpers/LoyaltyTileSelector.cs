using Microsoft.Maui.Controls;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Helpers
{
    /// <summary>
    /// Any item that is not a ValralioOffer, including null, gets the advert template.
    /// </summary>
    public class LoyaltyTileSelector : DataTemplateSelector
    {
        public DataTemplate AdvertTemplate { get; set; }
        public DataTemplate OfferTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var type = item is ValralioOffer ? OfferTemplate : AdvertTemplate;
            return type;
        }
    }    
}
