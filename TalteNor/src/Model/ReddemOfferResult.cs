/*
 * Pairs a loyalty offer response with a success flag.
 */
namespace TalteNor.Model
{
    public class ReddemOfferResult
    {
        public TalteNor.CheetahLoyalty.Model.CreateOfferResponse OfferResponse { get; set; }
        public bool Result { get; set;  } 
    }
}
