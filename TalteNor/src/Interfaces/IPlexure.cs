/*
 * Declares a contract for loyalty and marketing features. It covers setup, user registration,
 * login, logout and deletion, and loading cards, offers, adverts and weighted content. It also
 * covers redeeming offers, registering devices and tokens, geofence and beacon control, and
 * logging analytics events. Async members wrap their results in LoadSingleResult or LoadResult.
 */
using System;
using SolleVia.Mobile.Data;
using System.Threading.Tasks;

namespace TalteNor.Interfaces
{
    using SolleVia.Mobile.Data.Model;
    public interface IPlexure
    {
        Task<LoadSingleResult<bool>> InitPlexure();

        /// <summary>
        /// Registration needs a date of birth and a store ID as well as the user.
        /// </summary>
        Task<LoadSingleResult<bool>> RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId);

        Task<LoadSingleResult<bool>> LoginUser(TalteNorUser user, int storeId);

        Task<LoadSingleResult<bool>> DeleteUser(TalteNorUser user);

        Task<LoadSingleResult<bool>> LogoutUser();

        Task<LoadResult<ValralioLoyaltyCard>> LoadLoyaltyCards();

        Task<LoadSingleResult<string>> GetCustomerID();

        Task<LoadSingleResult<ValralioOffer>> LoadOffer(int offerId, bool isMobileDetail);

        Task<LoadResult<ValralioOffer>> LoadOffers();

        /// <summary>
        /// Takes both a numeric offer ID and a string offer instance ID.
        /// </summary>
        Task<LoadSingleResult<bool>> RedeemOffer(int offerID, string offerInstanceID);

        Task<LoadResult<ValralioAdvert>> LoadAdvertisements();

        /// <summary>
        /// The result items are typed as object, so callers must cast them.
        /// </summary>
        Task<LoadResult<object>> LoadWeightedContent();

        Task<LoadSingleResult<bool>> ResendAPNSToken();

        Task<LoadSingleResult<bool>> StartGeoFenceMonitoring();

        Task<LoadSingleResult<string>> GetAltImage(ValralioOffer offer);

        Task<LoadSingleResult<bool>> RegisterDevice(string deviceId, string deviceToken);

        /// <summary>
        /// Beacon start and stop are synchronous and return a bool rather than a wrapped result.
        /// </summary>
        bool StartBeacons();

        bool StopBeacons();

        /// <summary>
        /// The logging calls return void, so callers get no result to check or await.
        /// </summary>
        void LogAdvertImpression(int id, string channel, string placement);

        void LogAdvertClicked(int id, string channel, string placement);

        void LogOfferImpression(int offerId, string offerType, string placementType);

        void LogOfferClicked(int offerId, string offerType, string placementType);

        void LogPageChange(int pageId, int venueId, int itemId, string itemCode);

        void LogPushMessageClicked(int offerId);

        bool IsLoggedIn { get; }

        /// <summary>
        /// This flag and IsInitializing are settable in the contract, while IsLoggedIn is
        /// read-only.
        /// </summary>
        bool IsInitialized { get;  set; }

        bool IsInitializing { get;  set; }

        int MerchantCode { get; }

        string VersionInformation { get; }
    }
}
