/*
 * Implements the IPlexure loyalty interface on top of an IDataSource and turns data-source
 * outcomes into LoadResult or LoadSingleResult objects, whose HasError and Error carry failures.
 * LoginUser stores the user that GetCustomerID, LoadAdvertisements, LoadOffers and RedeemOffer
 * later pass to the data source, and LogoutUser clears it, so those calls depend on a prior
 * successful login. Offers come from two lists, "mobile_offers" and "at_castle": entries without a
 * Type become adverts, entries with a Type become offers, and LoadWeightedContent merges both and
 * orders them by Weight. Many interface members return fixed values or do nothing.
 */
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TalteNor.Services
{
    public class CheetahService : IPlexure
    {
        /// <summary>
        /// Source of every remote call here. Its results are either returned as they are or
        /// rechecked through HasError and rethrown so the outer catch can wrap them.
        /// </summary>
        private readonly SolleVia.Mobile.Data.IDataSource _dataService;
        /// <summary>
        /// Set by a successful LoginUser and cleared by LogoutUser. Until it is set, every call
        /// that sends it passes null to the data source.
        /// </summary>
        private TalteNorUser _user;
        /// <summary>
        /// Store number from the latest LoginUser or RegisterUser call. LoginUser updates it even
        /// when the login then fails.
        /// </summary>
        private int _storeNo;
        private bool _isDebug = true;
        private bool _loggedIn;
        /// <summary>
        /// True only between a successful LoginUser and the next LogoutUser. RegisterUser does not
        /// set it.
        /// </summary>
        public bool IsLoggedIn { get { return _loggedIn; } }

        public bool IsInitialized { get; set; }

        public bool IsInitializing { get; set; }

        public CheetahService(SolleVia.Mobile.Data.IDataSource datasource)
        {
            _dataService = datasource;
        }

        public int MerchantCode
        {
            get { return 0; }
        }

        public string VersionInformation
        {
            get { return "Cheetah"; }
        }

        public async Task<LoadSingleResult<bool>> DeleteUser(TalteNorUser user)
        {
            try
            {
                // The data-source result is returned as it is, and only a thrown exception is
                // wrapped here.
                return await _dataService.Cheetah_DeleteUser(user);
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { Error = ex, HasError = true };
            }
        }

        public async Task<LoadSingleResult<string>> GetCustomerID()
        {
            try
            {
                // Sends the stored user, so the loyalty card lookup depends on an earlier
                // successful LoginUser.
                return await _dataService.Cheetah_GetLoyaltyCard(_user);
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<string>() { Error = ex, HasError = true };
            }
        }

        public async Task<LoadSingleResult<bool>> InitPlexure()
        {
            // Marks the service initialized without any remote call and always reports success.
            this.IsInitialized = true;
            await Task.CompletedTask;

            return new LoadSingleResult<bool>() { Result = true };
        }

        public async Task<LoadResult<ValralioLoyaltyCard>> LoadLoyaltyCards()
        {
            try
            {
                await Task.CompletedTask;
                return new LoadResult<ValralioLoyaltyCard>() { Results = null };
            }
            catch (Exception ex)
            {
                return new LoadResult<ValralioLoyaltyCard>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Builds adverts from the same two offer lists that LoadOffers reads, keeping only the
        /// entries whose Type is null.
        /// </summary>
        public async Task<LoadResult<ValralioAdvert>> LoadAdvertisements()
        {
            try
            {
                List <ValralioAdvert> valralioAdverts = new List<ValralioAdvert>();

                // load offers into banners
                var mobileResult = await _dataService.Cheetah_GetOffers(this._user, "mobile_offers");
                // A failure in either list fails the whole load. The stored error is thrown into
                // the outer catch and returned there with HasError set.
                if (mobileResult.HasError)
                {
                    throw mobileResult.Error;
                }

                var atCastleOffers = await _dataService.Cheetah_GetOffers(this._user, "at_castle");
                if (atCastleOffers.HasError)
                {
                    throw atCastleOffers.Error;
                }

                // 1. ONLINE Offers
                // 2. InSTORE Offers
                for (int i = 1; i < 3; i++)
                {
                    // Pass 1 reads the mobile_offers list and tags its items in_app_offers. Pass 2
                    // reads at_castle and tags its items in_store_offers.
                    var offerzone = i == 1 ? mobileResult.Result.OffersList : atCastleOffers.Result.OffersList;
                    if (_isDebug)
                    {
                        var serializeOffers = JsonConvert.SerializeObject(offerzone);
                    }

                    foreach (var entity in offerzone)
                    {
                        // Each entry has its own try, so one malformed entry is logged and skipped
                        // while the rest still load.
                        try
                        {
                            if (entity.Type == null)
                            {

                                // StartDate and EndDate keep only the date part of the response
                                // window, and the time of day goes to DailyStartTime and
                                // DailyEndTime below. Because i is only 1 or 2 in this loop,
                                // ImageUrl always takes entity.ImageUrl.
                                var advert = new ValralioAdvert()
                                {
                                    Id = entity.Id,
                                    Channel = "",
                                    AdvertUrl = entity.ExtraJson?.BannerLink,
                                    Title = entity.Heading?.StripHTML(),                                    
                                    Description = entity.Body?.StripHTML(),
                                    ImageUrl = (i < 3 ? entity.ImageUrl : entity.ExtraJson?.LcodeImage),
                                    IsActive = false,
                                    StartDate = entity.ResponseStartDate?.Date,
                                    EndDate = entity.ResponseEndDate?.Date,
                                    IsBanner = false,
                                    Weight = entity.CampaignRank,
                                    Placement = ""
                                };

                                // An advert is active only when the entry is respondable and not
                                // yet clipped.
                                if (entity.Respondable)
                                {
                                    if (!entity.IsClipped)
                                    {
                                        advert.IsActive = true;
                                    }
                                }

                                // StartDate only decides whether a daily time is set, while the
                                // minutes come from ResponseStartDate. A response start of 09:30
                                // gives 9*60+30 = 570. If StartDate is set but ResponseStartDate
                                // is null, DailyStartTime keeps whatever value the object was
                                // created with.
                                if (entity.StartDate == null)
                                {
                                    advert.DailyStartTime = null;
                                }
                                else
                                {
                                    if (entity.ResponseStartDate != null)
                                    {
                                        advert.DailyStartTime = Convert.ToInt32((entity.ResponseStartDate.Value).TimeOfDay.TotalMinutes);
                                    }
                                }

                                if (entity.EndDate == null)
                                {
                                    advert.DailyEndTime = null;
                                }
                                else
                                {
                                    if (entity.ResponseEndDate != null)
                                    {
                                        advert.DailyEndTime = Convert.ToInt32((entity.ResponseEndDate.Value).TimeOfDay.TotalMinutes);
                                    }
                                }

                                // The values 0 and 1439 are 00:00 and 23:59, a window that spans
                                // the whole day, so both times are cleared and the advert carries
                                // no daily window.
                                if (advert.DailyStartTime == 0 && advert.DailyEndTime == 1439)
                                {
                                    advert.DailyStartTime = null;
                                    advert.DailyEndTime = null;
                                }

                                // A missing or empty MenuID becomes 0. A non-numeric MenuID makes
                                // Convert.ToInt32 throw, which drops this entry through the
                                // per-entry catch. Adverts always get an empty promo code.
                                ValralioExtendedData extraInfo = new ValralioExtendedData()
                                {
                                    menuitemId = string.IsNullOrEmpty(entity.ExtraJson?.MenuID) ? 0 : Convert.ToInt32(entity.ExtraJson?.MenuID),
                                    promoCode = ""
                                };
                                advert.ExtendedData = JsonConvert.SerializeObject(extraInfo);
                                // All seven weekday numbers, 0 to 6, are listed.
                                advert.DaysOfTheWeek = new List<int> { 0, 1, 2, 3, 4, 5, 6 };
                                advert.Tags.Add(i == 1 ? "in_app_offers" : "in_store_offers");

                                valralioAdverts.Add(advert);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Heading is read with a null check here, so a null heading is logged
                            // as empty.
                            DorverenHelper.DorverenDebug($"Error Loading Advert {entity.Heading?.StripHTML()} - {ex.Message}", true);
                        }
                    }
                }                

                // When neither list has an entry with a null Type, Results is an empty list, not
                // null.
                return new LoadResult<ValralioAdvert>() { Results = valralioAdverts };
            }
            catch (Exception ex)
            {
                return new LoadResult<ValralioAdvert>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Fetches the offer again by its Id, passing true as the data source's second argument,
        /// and returns only that offer's ImageUrl.
        /// </summary>
        public async Task<LoadSingleResult<string>> GetAltImage(ValralioOffer offer)
        {
            try
            {
                var offerResult = await _dataService.Cheetah_GetOffer(offer.Id, true);
                if (offerResult.HasError)
                {
                    throw offerResult.Error;
                }
                return new LoadSingleResult<string>() { Result = offerResult.Result.ImageUrl };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<string>() { Error = ex, HasError = true };
            }
        }

        public async Task<LoadSingleResult<ValralioOffer>> LoadOffer(int offerId, bool isMobileDetail)
        {
            try
            {
                await Task.CompletedTask;
                return new LoadSingleResult<ValralioOffer>() { Result = null };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<ValralioOffer>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Follows the same steps as LoadAdvertisements over the same two lists. It keeps only
        /// entries whose Type is set and also fills in terms, promo code, the repeat flag and an
        /// alternative image.
        /// </summary>
        public async Task<LoadResult<ValralioOffer>> LoadOffers()
        {
            try
            {
                List<ValralioOffer> valralioOffers = new List<ValralioOffer>();

                var mobileResult = await _dataService.Cheetah_GetOffers(this._user, "mobile_offers");
                if (mobileResult.HasError)
                {
                    throw mobileResult.Error;
                }

                var atCastleOffers = await _dataService.Cheetah_GetOffers(this._user, "at_castle");
                if (atCastleOffers.HasError)
                {
                    throw atCastleOffers.Error;
                }

                // 1. ONLINE Offers
                // 2. InSTORE Offers
                for (int i = 1; i < 3; i++)
                {

                    var offerzone = i == 1 ? mobileResult.Result.OffersList : atCastleOffers.Result.OffersList;

                    if (_isDebug)
                    {
                        var serializeOffers = JsonConvert.SerializeObject(offerzone);
                    }

                    foreach (var entity in offerzone)
                    {
                        try
                        {
                            if (entity.Type != null)
                            {
                                // RepeatingOffer is true only when ExtraJson.RepeatingOffer reads
                                // "true" in any letter case, and null or any other text gives
                                // false. AlternativeImageUrl takes LcodeImage, while ImageUrl
                                // takes entity.ImageUrl because i is only 1 or 2 here.
                                var offer = new ValralioOffer()
                                {
                                    Id = entity.Id,
                                    InstanceID = entity.Id.ToString(),
                                    Title = entity.Heading?.StripHTML(),
                                    Description = entity.Body?.StripHTML(),
                                    ImageDescription = entity.Description?.StripHTML(),
                                    IsActive = false,
                                    StartDate = entity.ResponseStartDate?.Date,
                                    EndDate = entity.ResponseEndDate?.Date,
                                    ImageUrl = (i < 3 ? entity.ImageUrl : entity.ExtraJson?.LcodeImage),
                                    Weight = entity.CampaignRank,
                                    TermsAndConditions = entity.AcceptanceText,
                                    RepeatingOffer = entity.ExtraJson?.RepeatingOffer?.ToLower() == "true" ? true : false,
                                    RedemptionCount = 1,
                                    AlternativeImageUrl = entity.ExtraJson?.LcodeImage
                                };

                                // Offers use the same activity rule as adverts: active only when
                                // respondable and not clipped.
                                if (entity.Respondable)
                                {
                                    if (!entity.IsClipped)
                                    {
                                        offer.IsActive = true;
                                    }
                                }

                                if (entity.StartDate == null)
                                {
                                    offer.DailyStartTime = null;
                                }
                                else
                                {
                                    if (entity.ResponseStartDate != null)
                                    {
                                        // Minutes since midnight of the response start. For
                                        // example, 18:00 gives 1080.
                                        offer.DailyStartTime = Convert.ToInt32((entity.ResponseStartDate.Value).TimeOfDay.TotalMinutes);
                                    }
                                }

                                if (entity.EndDate == null)
                                {
                                    offer.DailyEndTime = null;
                                }
                                else
                                {
                                    if (entity.ResponseEndDate != null)
                                    {
                                        offer.DailyEndTime = Convert.ToInt32((entity.ResponseEndDate.Value).TimeOfDay.TotalMinutes);
                                    }
                                }

                                // A 00:00 to 23:59 window, which is 0 and 1439 minutes, is cleared
                                // here just as in LoadAdvertisements.
                                if (offer.DailyStartTime == 0 && offer.DailyEndTime == 1439)
                                {
                                    offer.DailyStartTime = null;
                                    offer.DailyEndTime = null;
                                }

                                // Unlike for adverts, the promo code comes from ExtraJson.Promo
                                // and may be null.
                                ValralioExtendedData extraInfo = new ValralioExtendedData()
                                {
                                    menuitemId = string.IsNullOrEmpty(entity.ExtraJson?.MenuID) ? 0 : Convert.ToInt32(entity.ExtraJson?.MenuID),
                                    promoCode = entity.ExtraJson?.Promo
                                };
                                offer.ExtendedData = JsonConvert.SerializeObject(extraInfo);
                                offer.DaysOfTheWeek = new List<int> { 0, 1, 2, 3, 4, 5, 6 };
                                offer.Tags.Add(i == 1 ? "in_app_offers" : "in_store_offers");

                                valralioOffers.Add(offer);
                            }
                        }
                        catch (Exception ex)
                        {
                            DorverenHelper.DorverenDebug($"Error Loading Offer {entity.Heading?.StripHTML()} - {ex.Message}", true);
                        }
                    }
                }
                return new LoadResult<ValralioOffer>() { Results = valralioOffers };
            }
            catch (Exception ex)
            {
                return new LoadResult<ValralioOffer>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Runs LoadAdvertisements and then LoadOffers, each of which fetches both offer lists, so
        /// four list requests are made before the results are merged and sorted.
        /// </summary>
        public async Task<LoadResult<object>> LoadWeightedContent()
        {
            try
            {
                List<object> content = new List<object>();

                var adverts = await this.LoadAdvertisements();
                var offers = await this.LoadOffers();

                // Both loads finish before either error is checked. If both fail, the advert error
                // is the one returned.
                if (adverts.HasError)
                {
                    throw adverts.Error;
                }

                if (offers.HasError)
                {
                    throw offers.Error;
                }

                foreach (var adv in adverts.Results)
                {
                    content.Add(adv);
                }

                foreach (var offer in offers.Results)
                {
                    content.Add(offer);
                }

                // Sorts by Weight in ascending order after casting each item to ValralioBaseItem.
                // OrderBy is stable, so on equal weights the adverts stay ahead of the offers and
                // each group keeps its load order. Weights 3, 1 and 2 come out as 1, 2 and 3.
                var myOffers = content.OrderBy(q => ((ValralioBaseItem)q).Weight).ToList();

                return new LoadResult<object>() { Results = myOffers };
            }
            catch (Exception ex)
            {
                return new LoadResult<object>() { Error = ex, HasError = true };
            }
        }

        public void LogAdvertClicked(int id, string channel, string placement)
        {
        }

        public void LogAdvertImpression(int id, string channel, string placement)
        {
        }

        /// <summary>
        /// Unlike most methods here, this one has no try/catch, so an exception from the device-id
        /// lookup, the login call or the notification update reaches the caller.
        /// </summary>
        public async Task<LoadSingleResult<bool>> LoginUser(TalteNorUser user, int storeNo)
        {
            string deviceId = Settings.DeviceId;
            if (_storeNo != storeNo)
            {
                _storeNo = storeNo;
            }

            // A stored device id is used first. Otherwise the IHelpInfo registered in SimpleIoc
            // supplies one.
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = SimpleIoc.Default.GetInstance<IHelpInfo>().GetDeviceId();
            }

            var results = await _dataService.Cheetah_LoginUser(user, storeNo, deviceId);
            // On failure the user and the login flag stay as they were, although _storeNo has
            // already changed.
            if (results.HasError)
            {
                return new LoadSingleResult<bool>()
                {
                    Result = false,
                    Error = results.Error,
                    HasError = true
                };
            }

            // Saved only after the remote login succeeds. Later offer, card and redeem calls send
            // this user.
            _user = user;

            _loggedIn = true;

            // This runs after the user is stored and the flag is set, so a failure here still
            // leaves the service logged in.
            await NotificationFunctions.UpdateDeviceNotification("NONE");

            return new LoadSingleResult<bool>() { Result = true };
        }

        public void LogOfferClicked(int offerId, string offerType, string placementType)
        {
        }

        public void LogOfferImpression(int offerId, string offerType, string placementType)
        {
        }

        /// <summary>
        /// Only local state is cleared, and no data-source call is made.
        /// </summary>
        public async Task<LoadSingleResult<bool>> LogoutUser()
        {
            _user = null;

            _loggedIn = false;

            await Task.CompletedTask;

            return new LoadSingleResult<bool>() { Result = true };
        }

        public void LogPageChange(int pageId, int venueId, int itemId, string itemCode)
        {
        }

        public void LogPushMessageClicked(int offerId)
        {
        }

        /// <summary>
        /// Sends the stored user and offerID to the data source. A HasError result is rethrown so
        /// that it comes back wrapped with HasError set.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RedeemOffer(int offerID, string offerInstanceID)
        {
            try
            {
                var results = await _dataService.Cheetah_CreateOfferResponse(_user, offerID);
                if (results.HasError)
                {
                    throw results.Error;
                }

                return new LoadSingleResult<bool>() { Result = true };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Returns the data-source result as it is, so a HasError result is not rethrown here, and
        /// _storeNo and the notification update run regardless of that result. This method does not
        /// set the user or the login flag, so LoginUser is still needed afterwards.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId)
        {
            try
            {
                var result = await _dataService.Cheetah_RegisterUser(user, dateOfBirth, storeId);

                _storeNo = storeId;

                await NotificationFunctions.UpdateDeviceNotification("NONE");

                return result;
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { HasError = true, Error = ex };
            }
        }

        public async Task<LoadSingleResult<bool>> ResendAPNSToken()
        {
            await Task.CompletedTask;
            return new LoadSingleResult<bool>() { Result = true };
        }

        public bool StartBeacons()
        {
            return false;
        }

        public async Task<LoadSingleResult<bool>> StartGeoFenceMonitoring()
        {
            await Task.CompletedTask;
            return new LoadSingleResult<bool>() { Result = true };
        }

        public bool StopBeacons()
        {
            return true;
        }



        /// <summary>
        /// Sends the device id and token. Success is reported as Result true, and any failure,
        /// returned or thrown, as HasError with its error.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RegisterDevice(string deviceId, string deviceToken)
        {
            try
            {
                var result = await _dataService.Cheetah_RegisterDevice(deviceId, deviceToken);
                if (result.HasError)
                {
                    throw result.Error;
                }

                return new LoadSingleResult<bool>() { Result = true };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { Error = ex, HasError = true };
            }
        }
    }
}
