/*
 * Adapts the data source's Cheetah_ loyalty calls to LoadResult and LoadSingleResult, so each
 * public method returns errors in HasError and Error and does not throw them. LoginUser stores the
 * signed-in user, and GetCustomerID, LoadOffers and RedeemOffer then pass that user to the data
 * source; LogoutUser clears it. Login state changes and offer redemptions are broadcast on the
 * default WeakReferenceMessenger. LoadOffers merges two offer lists into ValralioOffer objects,
 * and LoadOffer picks one of them by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Devices;
using Newtonsoft.Json;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Services.TalteNor.Services
{
    public class CheetahService
    {
        #region Objects/Variables

        readonly IDataSource _dataService;
        /// <summary>
        /// Set only by a successful LoginUser and set to null by LogoutUser; before that, calls
        /// that use it receive whatever it currently holds.
        /// </summary>
        TalteNorUser _user;
        int _storeNo;
        bool _loggedIn;
        public bool IsLoggedIn => _loggedIn;
        /// <summary>
        /// Email of the last user whose notifications LoginUser cleared. It starts empty, so a
        /// first login with a non-empty email clears notifications. LogoutUser does not reset it,
        /// so logging the same email in again skips the clear.
        /// </summary>
        private string _currentUser = "";
        /// <summary>
        /// When true, LoadOffers serializes each raw list before converting it.
        /// </summary>
        private bool _isDebug = true;

        #endregion //Objects Variables

        #region Constructor

        public CheetahService(IDataSource datasource)
        {
            _dataService = datasource;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fixed values: merchant code 0 and the text "Cheetah".
        /// </summary>
        public int MerchantCode => 0;
        public string VersionInformation => "Cheetah";

        /// <summary>
        /// The data source result is returned as is; only an exception thrown by the call itself is
        /// wrapped here.
        /// </summary>
        public async Task<LoadSingleResult<bool>> DeleteUser(TalteNorUser user)
        {
            try
            {
                var results = await _dataService.Cheetah_DeleteUser(user);

                return results;
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool> { HasError = true, Error = ex };
            }
        }

        /// <summary>
        /// Looks up the loyalty card for the user stored by LoginUser.
        /// </summary>
        public async Task<LoadSingleResult<string>> GetCustomerID()
        {
            try
            {
                var user = await _dataService.Cheetah_GetLoyaltyCard(_user);

                return user;
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<string>() { Error = ex, HasError = true };
            }
        }

        
        /// <summary>
        /// Fetches the offer by id and returns its ImageUrl. An error result from the fetch is
        /// rethrown so that the catch wraps it.
        /// </summary>
        public async Task<LoadSingleResult<string>> GetAltImage(ValralioOffer offer)
        {
            try
            {
                var results = await _dataService.Cheetah_GetOffer(offer.Id, true);
                if (results.HasError) throw results.Error;

                return new LoadSingleResult<string>
                {
                    Result = results.Result.ImageUrl
                };
            } catch (Exception ex)
            {
                return new LoadSingleResult<string> { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Reloads both lists on every call. If an id appears more than once, the first match wins,
        /// and mobile_offers entries come first.
        /// </summary>
        public async Task<LoadSingleResult<ValralioOffer>> LoadOffer(int offerId, bool isMobileDetail)
        {
            try
            {
                // The member's offer with that id, as LoadOffers reads and converts them; one the
                // member does not have is an error.
                var offers = await LoadOffers();
                if (offers.HasError) throw offers.Error;

                return new LoadSingleResult<ValralioOffer>()
                {
                    Result = offers.Results.FirstOrDefault(q => q.Id == offerId) ?? throw new Exception("This offer is not available to you")
                };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<ValralioOffer>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Loads the mobile_offers list and then the at_castle list for the stored user, and
        /// converts every typed entry into a ValralioOffer.
        /// </summary>
        public async Task<LoadResult<ValralioOffer>> LoadOffers()
        {
            try
            {
                var offers = new List<ValralioOffer>();
                // Both lists must load. An error in either ends the method with that error and no
                // offers.
                var offerDataResult = await _dataService.Cheetah_GetOffers(_user, "mobile_offers");
                if (offerDataResult.HasError) throw offerDataResult.Error;
                var offerAtCastleResult = await _dataService.Cheetah_GetOffers(_user, "at_castle");
                if (offerAtCastleResult.HasError) throw offerAtCastleResult.Error;
                // i is 1 for mobile_offers and 2 for at_castle, which decides the tag added below.
                for (int i = 1; i < 3; i++)
                {
                    var tempOffersResult = i == 1 ? offerDataResult.Result.OffersList : offerAtCastleResult.Result.OffersList;
                    if (_isDebug)
                    {
                        JsonConvert.SerializeObject(tempOffersResult);
                    }

                    foreach (var data in tempOffersResult)
                    {
                        // A failure while converting one entry is logged and only that entry is
                        // skipped; the rest still load.
                        try
                        {
                            // Entries with no Type are dropped without logging.
                            if (data.Type == null) continue;


                            // Text fields have their HTML stripped, and InstanceID holds the same
                            // id as text. RepeatingOffer is true only for a case-insensitive
                            // "true", so null or any other text gives false.
                            ValralioOffer newOffer = new ValralioOffer()
                            {
                                Id = (int)data.Id,
                                InstanceID = data.Id.ToString(),
                                Title = data.Heading?.StripHTML(),
                                Description = data.Body?.StripHTML(),
                                ImageDescription = data.Description?.StripHTML(),
                                IsActive = false,
                                StartDate = data.ResponseStartDate,
                                EndDate = data.ResponseEndDate,
                                ImageUrl = i < 3 ? data.ImageUrl : data.ExtraJson?.LcodeImage,
                                Weight = data.CampaignRank,
                                TermsAndConditions = data.AcceptanceText,
                                RepeatingOffer = data.ExtraJson?.RepeatingOffer?.ToLower() == "true" ? true : false,
                                RedemptionCount = 1,
                                AlternativeImageUrl = data.ExtraJson?.LcodeImage
                            };

                            // An offer is active only when it can be responded to and has not been
                            // clipped.
                            if (data.Respondable && !data.IsClipped)
                            {
                                newOffer.IsActive = true;
                            }
                            //Set Start/End time (TimeOfDay produces a 00:00:00.000000 time, totalMinutes converts it to a nice INT)
                            if (!data.StartDate.HasValue)
                            {
                                // Whether a daily window is set depends on StartDate, but its
                                // value comes from ResponseStartDate. If StartDate is set and
                                // ResponseStartDate is not, the offer keeps the value it was
                                // created with.
                                newOffer.DailyStartTime = null;
                            } else if (data.ResponseStartDate.HasValue)
                            {
                                // Convert.ToInt32 rounds the minutes, so 09:15:40 is 555.67
                                // minutes and becomes 556.
                                newOffer.DailyStartTime = Convert.ToInt32(data.ResponseStartDate.Value.TimeOfDay.TotalMinutes);
                            }
                            if (!data.EndDate.HasValue)
                            {
                                newOffer.DailyEndTime = null;
                            } else if (data.ResponseEndDate.HasValue)
                            {
                                newOffer.DailyEndTime = Convert.ToInt32(data.ResponseEndDate.Value.TimeOfDay.TotalMinutes);
                            }
                            // GetValueOrDefault counts a missing start as 0. So start 0
                            // (midnight), or no start, with end 1439 (23:59) is a whole-day offer,
                            // and both values are cleared.
                            if (newOffer.DailyStartTime.GetValueOrDefault() == 0 && newOffer.DailyEndTime.GetValueOrDefault() == 1439)
                            {
                                //We can assume we shouldn't set the start/end time as it is an offer for the whole day
                                //Reassign the start/end time back to null
                                newOffer.DailyStartTime = null;
                                newOffer.DailyEndTime = null;
                            }


                            // A missing or empty MenuID gives 0. Non-numeric text makes
                            // Convert.ToInt32 throw, which drops this offer through the catch
                            // below.
                            ValralioExtendedData extendedData = new ValralioExtendedData()
                            {
                                menuitemId = string.IsNullOrEmpty(data.ExtraJson?.MenuID) ? 0 : Convert.ToInt32(data.ExtraJson?.MenuID),
                                promoCode = data.ExtraJson?.Promo
                            };

                            // Stored as JSON text with the fields menuitemId and promoCode.
                            newOffer.ExtendedData = JsonConvert.SerializeObject(extendedData);
                            // Every offer is marked valid on all seven days, 0 to 6.
                            newOffer.DaysOfTheWeek = new List<int> { 0, 1, 2, 3, 4, 5, 6};
                            // Tags the offer by the list it came from.
                            newOffer.Tags.Add(i == 1 ? "in_app_offers" : "in_store_offers");

                            offers.Add(newOffer);
                        }
                        catch (Exception ex)
                        {
                            DorverenHelper.DorverenDebug("Error Loading Offer "+ data.Heading.StripHTML() + " - " + ex.Message);
                        }
                    }
                }

                return new LoadResult<ValralioOffer>()
                {
                    Results = offers
                };
            }
            catch (Exception ex)
            {
                return new LoadResult<ValralioOffer>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Signs the user in and then does follow-up work: a one-time phone update, clearing
        /// notifications, a login broadcast and a device notification update.
        /// </summary>
        public async Task<LoadSingleResult<bool>> LoginUser(TalteNorUser user, int storeNo, string deviceInfo, string appVersion)
        {
            try
            {
                var deviceId = Settings.DeviceId;

                // The store number is stored whether or not the login succeeds.
                if (_storeNo != storeNo)
                {
                    _storeNo = storeNo;                    
                }

                // A missing stored device id is fetched from IHelpInfo for this call only; it is
                // not saved to Settings here.
                if (string.IsNullOrEmpty(deviceId))
                {
                    deviceId = ServiceProvider.GetService<IHelpInfo>()
                            .GetDeviceId();                    
                }

                // True on every iOS device.
                var isIpad = DeviceInfo.Platform == DevicePlatform.iOS;
                var results = await _dataService.Cheetah_LoginUser(user, storeNo, deviceId, isIpad, deviceInfo, appVersion);
                // On failure, listeners are told the user is logged out, and _user and _loggedIn
                // keep their previous values.
                if (results.HasError)
                {
                    WeakReferenceMessenger.Default.Send(new LoginLoyaltyChangedMessage(false));

                    return new LoadSingleResult<bool> { Result = false, Error = results.Error, HasError = true};                    
                }

                // Runs until an update reports success. A failure is only logged and does not fail
                // the login; a false result with no error leaves the flag unset, so the update is
                // tried again at the next login.
                if (Settings.UpdatePhoneNumber == false)
                {
                    var updatePhoneResult = await _dataService.Cheetah_UpdateUserProfile(user);
                    if (updatePhoneResult.HasError)
                    {
                        DorverenHelper.DorverenDebug("Error Updating Marigold Users Phone Number. " + updatePhoneResult.Error.Message);
                    }
                    else if (updatePhoneResult.Result)
                    {
                        Settings.UpdatePhoneNumber = true;    
                    }                               
                }

                _user = user;
                _loggedIn = true;
                //Login is all good, lets clear alerts!
                try
                {
                    // _currentUser is set before the clear runs, so a failed clear is not retried
                    // for the same email. Any exception here is only logged.
                    if (user.EmailAddress != _currentUser)
                    {
                        _currentUser = user.EmailAddress;
                        var clearedResults = await _dataService.Cheetah_ClearNotifications(DeviceInfo.Platform == DevicePlatform.iOS);
                        DorverenHelper.DorverenDebug(clearedResults.Result ? "Notifications Cleared" : "Notifications Failed To Clear " + clearedResults.Error?.Message);
                    }
                }
                catch (Exception ex)
                {
                    DorverenHelper.DorverenDebug(ex.Message);
                }

                // Any exception from this point returns an error result, although the user is
                // already stored as logged in.
                WeakReferenceMessenger.Default.Send(new LoginLoyaltyChangedMessage(true));
                await ServiceProvider.GetService<NotificationViewModel>()
                    .UpdateDeviceNotification("NONE");

                return new LoadSingleResult<bool> {Result = true};
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { HasError = true, Error = ex };
            }
        }

        /// <summary>
        /// Clears the stored user and broadcasts a logged-out message.
        /// </summary>
        public async Task<LoadSingleResult<bool>> LogoutUser()
        {
            try
            {
                _user = null;
                _loggedIn = false;
                await Task.CompletedTask;

                WeakReferenceMessenger.Default.Send(new LoginLoyaltyChangedMessage(false));

                return new LoadSingleResult<bool>() { Result = true };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { HasError = true, Error = ex };
            }            
        }

        /// <summary>
        /// Only offerID is sent with the stored user. On success the response is broadcast before
        /// true is returned.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RedeemOffer(int offerID, string offerInstanceID)
        {
            try
            {
                var results = await _dataService.Cheetah_CreateOfferResponse(_user, offerID);
                if (results.HasError) throw results.Error;

                WeakReferenceMessenger.Default.Send(new LoyaltyOfferRedeemedMessage(new ReddemOfferResult() { OfferResponse = results.Result, Result = true}));

                return new LoadSingleResult<bool>() { Result = true };
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Returns the data source result unchanged. The store id and the device notification
        /// update are applied whatever that result is. Registering does not log the user in; _user
        /// and _loggedIn are set only by LoginUser.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId, string deviceInfo, string appVersion, bool isApple)
        {
            try
            {                
                var results = await _dataService.Cheetah_RegisterUser(user, dateOfBirth, storeId, deviceInfo, appVersion, isApple);

                _storeNo = storeId;

                await ServiceProvider.GetService<NotificationViewModel>()
                    .UpdateDeviceNotification("NONE");

                return results;
            }
           
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { Error = ex, HasError = true }; 
            }
        }

        /// <summary>
        /// Returns the data source result unchanged; only a thrown exception is wrapped here.
        /// </summary>
        public async Task<LoadSingleResult<bool>> UpdateUserProfile(TalteNorUser user)
        {
            try
            {                
                var results = await _dataService.Cheetah_UpdateUserProfile(user);

                return results;
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { Error = ex, HasError = true };
            }
        }

        /// <summary>
        /// Any error result is rethrown and wrapped; on success only true is returned and the
        /// response content is not used.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RegisterDevice(string deviceId, string deviceToken)
        {
            try
            {
                var response = await _dataService.Cheetah_RegisterDevice(deviceId, deviceToken);
                if (response.HasError) throw response.Error;

                return new LoadSingleResult<bool>() { Result = true};                
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<bool>() { HasError = true, Error = ex };
            }
        }        

        #endregion //Public Methods
    }
}
