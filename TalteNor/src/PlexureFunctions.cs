/*
 * Wraps whatever IPlexure implementation is registered in the SimpleIoc default container, so
 * callers never resolve or initialize it themselves. Every operation resolves the service fresh
 * from the container and turns a missing registration into an exception. Every operation except
 * the two status checks first awaits InitPlexure whenever the service reports it is not
 * initialized. Query and account operations catch every exception and return it inside a
 * LoadResult or LoadSingleResult with HasError set, so they never throw to the caller. The logging
 * operations return nothing and report failures only through DorverenHelper.DorverenDebug.
 */
using System;
using GalaSoft.MvvmLight.Ioc;
using TalteNor.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System.Threading.Tasks;

namespace TalteNor
{
    /// <summary>
    /// Declares no fields, so all shared state lives in the container registration and in the
    /// service's own IsInitialized and IsLoggedIn flags; separate instances of this class act on
    /// the same service.
    /// </summary>
    public class PlexureFunctions
    {
        #region Properties

        /// <summary>
        /// True as soon as an IPlexure is registered, even if it has never been initialized; use
        /// IsInitialized() to tell whether calls will go through the InitPlexure step.
        /// </summary>
        public bool IsRegistered
        {
            get
            {
                return(SimpleIoc.Default.IsRegistered<IPlexure>());
            }
        }

        #endregion
            
        #region Functions

        /// <summary>
        /// Reads the service's own flag without starting initialization. An unregistered service
        /// and any exception thrown while resolving it or reading the flag all become false, so a
        /// false result does not say which of these happened.
        /// </summary>
        public bool IsInitialized()
        {
            try
            {
                IPlexure plexure = null;
                // Checking registration before GetInstance leaves plexure null when nothing is
                // registered, and the next check turns that null into the not-registered
                // exception.
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    // Thrown only to reach the catch below, which discards it and returns false.
                    throw new Exception("Plexure not registered");
                }

                return plexure.IsInitialized;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Same pattern as IsInitialized: no initialization is attempted, so an unregistered or
        /// uninitialized service reads as logged out.
        /// </summary>
        public bool IsLoggedIn()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                return plexure.IsLoggedIn;
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Resolves the service, initializes it lazily when needed, then forwards the user and
        /// returns the service's own result unchanged. Every method from here down to LogoutUser
        /// repeats this resolve, initialize, forward and wrap sequence, changing only the call and
        /// the result type.
        /// </summary>
        public async Task<LoadSingleResult<bool>> DeleteUser(TalteNorUser user)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                // InitPlexure runs only when the flag is false; once the service reports itself
                // initialized, later calls go straight to the operation.
                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        // Rethrowing sends the init error into the catch below, so an init failure
                        // comes back in the same shape as an operation failure and DeleteUser is
                        // never called. If Error is null, C# throws a NullReferenceException here
                        // instead, and that becomes the reported Error.
                        throw initResult.Error;
                    }
                }

                return await plexure.DeleteUser(user);
            }
            catch (Exception ex)
            {
                // Any exception, including the not-registered one, becomes a failed result with
                // Result false, HasError true and the exception in Error; callers test HasError
                // instead of catching.
                return (new LoadSingleResult<bool> { Result = (false), HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// The user and storeId pass through untouched; this layer does not check either value.
        /// </summary>
        public async Task<LoadSingleResult<bool>> LoginUser(TalteNorUser user, int storeId)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                // Awaited inside the try, so an exception thrown by the service's LoginUser is
                // also wrapped into the failed result instead of reaching the caller.
                return await plexure.LoginUser(user, storeId);
            }
            catch (Exception ex)
            {
                return (new LoadSingleResult<bool> { Result = (false), HasError = (true), Error = (ex) });
            }
        }
        
        /// <summary>
        /// The user, dateOfBirth and storeId are forwarded exactly as given; no validation happens
        /// at this layer.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult =await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }
                // A successful registration result is returned as the service produced it,
                // including any HasError it set itself.
                return await plexure.RegisterUser(user, dateOfBirth, storeId);
            }
            catch (Exception ex)
            {
                return (new LoadSingleResult<bool> { Result = (false), HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// Follows the same resolve, initialize and forward sequence; the customer ID comes
        /// entirely from the service.
        /// </summary>
        public async Task<LoadSingleResult<string>> GetCustomerID()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.GetCustomerID();
            }
            catch (Exception ex)
            {
                // Only HasError and Error are set on failure, so Result keeps whatever value a new
                // LoadSingleResult<string> starts with; callers test HasError before reading
                // Result.
                return (new LoadSingleResult<string> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// Lazily initializes the service if needed, then returns its list result as is.
        /// </summary>
        public async Task<LoadResult<ValralioLoyaltyCard>> LoadLoyaltyCards()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.LoadLoyaltyCards();
            }
            catch (Exception ex)
            {
                // On failure the LoadResult carries only HasError and Error; this method adds no
                // items to it.
                return (new LoadResult<ValralioLoyaltyCard> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// offerId and isMobileDetail are passed straight through; which form of the offer comes
        /// back is decided by the service.
        /// </summary>
        public async Task<LoadSingleResult<ValralioOffer>> LoadOffer(int offerId, bool isMobileDetail)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.LoadOffer(offerId, isMobileDetail);
            }
            catch (Exception ex)
            {
                // Only HasError and Error are set on failure; callers test HasError before using
                // Result.
                return (new LoadSingleResult<ValralioOffer> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// Takes no filter or paging arguments; the whole list comes from the service in one call.
        /// </summary>
        public async Task<LoadResult<ValralioOffer>> LoadOffers()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.LoadOffers();
            }
            catch (Exception ex)
            {
                return (new LoadResult<ValralioOffer> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// Items come back typed as object, so callers have to type-test or cast each one.
        /// </summary>
        public async Task<LoadResult<object>> LoadWeightedContent()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.LoadWeightedContent();
            }
            catch (Exception ex)
            {
                return (new LoadResult<object> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// offerID and offerInstanceID are forwarded unchanged; the service decides whether the
        /// redemption is valid.
        /// </summary>
        public async Task<LoadSingleResult<bool>> RedeemOffer(int offerID, string offerInstanceID)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.RedeemOffer(offerID, offerInstanceID);
            }
            catch (Exception ex)
            {
                // On failure only HasError and Error are set here; callers test HasError rather
                // than reading Result.
                return (new LoadSingleResult<bool> { HasError = (true), Error = (ex) });
            }
        }
        
        /// <summary>
        /// The offer object is forwarded whole; this layer reads none of its fields.
        /// </summary>
        public async Task<LoadSingleResult<string>> GetAltImage(ValralioOffer offer)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.GetAltImage(offer);
            }
            catch (Exception ex)
            {
                return (new LoadSingleResult<string> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// Same pattern as LoadOffers, returning the service's advert list unchanged.
        /// </summary>
        public async Task<LoadResult<ValralioAdvert>> LoadAdvertisements()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.LoadAdvertisements();
            }
            catch (Exception ex)
            {
                return (new LoadResult<ValralioAdvert> { HasError = (true), Error = (ex) });
            }
        }

        /// <summary>
        /// Logging out of an uninitialized service runs InitPlexure first, so a logout can fail
        /// with an init error, reported in the returned result.
        /// </summary>
        public async Task<LoadSingleResult<bool>> LogoutUser()
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                return await plexure.LogoutUser();
            }
            catch (Exception ex)
            {
                // Same failure shape as the other bool operations: Result false, HasError true,
                // exception in Error.
                return (new LoadSingleResult<bool> { Result =(false), HasError = (true), Error = (ex) });
            }
        }
        #endregion

        #region Logging

        /// <summary>
        /// Declared async void, so the caller cannot await it or see whether it worked. Control
        /// returns to the caller at the first await that does not finish at once, so when
        /// InitPlexure has to run, the impression is logged after the caller has moved on.
        /// </summary>
        public async void LogAdvertImpression(int id, string channel, string placement)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    // The method name in the message shows in the debug output which logging call
                    // failed.
                    throw new Exception("LogAdvertImpression Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                // Called as a plain statement without await; only exceptions thrown before this
                // call returns reach the catch below.
                plexure.LogAdvertImpression(id, channel, placement);
            }
            catch (Exception exp)
            {
                // Failures, init errors included, are written to debug output with the flag set to
                // true and then dropped; nothing is returned or rethrown.
                DorverenHelper.DorverenDebug("LogAdImpression Error: " + exp.Message,true);
            }
        }

        /// <summary>
        /// Same sequence as LogAdvertImpression, recording a click for the same id, channel and
        /// placement arguments.
        /// </summary>
        public async void LogAdvertClicked(int id, string channel, string placement)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("LogAdvertClicked Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                // Not awaited, so the click is handed to the service and the method ends as soon
                // as this call returns.
                plexure.LogAdvertClicked(id, channel, placement);
            }
            catch (Exception exp)
            {
                DorverenHelper.DorverenDebug("LogAdClick Error: " + exp.Message,true);
            }
        }

        /// <summary>
        /// Same sequence as the advert logging, keyed by offer id, offer type and placement type.
        /// </summary>
        public async void LogOfferImpression(int offerId, string offerType, string placementType)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("LogOfferImpression Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                // The three values go to the service as given; this layer does not check offerType
                // or placementType.
                plexure.LogOfferImpression(offerId, offerType, placementType);
            }
            catch (Exception exp)
            {
                DorverenHelper.DorverenDebug("LogOfferImpression Error: " + exp.Message,true);
            }
        }

        /// <summary>
        /// Same sequence as LogOfferImpression, recording a click on the offer.
        /// </summary>
        public async void LogOfferClicked(int offerId, string offerType, string placementType)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("LogOfferClicked Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                plexure.LogOfferClicked(offerId, offerType, placementType);
            }
            catch (Exception exp)
            {
                DorverenHelper.DorverenDebug("LogOfferClick Error: " + exp.Message,true);
            }
        }

        /// <summary>
        /// Takes only an offer id; like the other logging methods it may trigger InitPlexure and
        /// returns before the log call if that init has to wait.
        /// </summary>
        public async void LogPushMessageClicked(int offerId)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("LogNotificationClicked Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                // The push-message click is forwarded with the offer id alone; no channel or
                // placement is passed.
                plexure.LogPushMessageClicked(offerId);
            }
            catch (Exception exp)
            {
                DorverenHelper.DorverenDebug("LogOfferClick Error: " + exp.Message,true);
            }
        }

        /// <summary>
        /// Forwards a page change with its page, venue and item identifiers; initialization and
        /// error handling match the other logging methods.
        /// </summary>
        public async void LogPageChange(int pageId, int venueId, int itemId, string itemCode)
        {
            try
            {
                IPlexure plexure = null;
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    plexure = SimpleIoc.Default.GetInstance<IPlexure>();
                }

                if (plexure == null)
                {
                    throw new Exception("LogPageChange Plexure not registered");
                }

                if (!plexure.IsInitialized)
                {
                    var initResult = await plexure.InitPlexure();
                    if (initResult.HasError)
                    {
                        throw initResult.Error;
                    }
                }

                // All four values are forwarded as given, with no range or null checks at this
                // layer.
                plexure.LogPageChange(pageId, venueId, itemId, itemCode);
            }
            catch (Exception exp)
            {
                // As in the other logging methods, the exception message is written to debug
                // output and the failure stays hidden from the caller.
                DorverenHelper.DorverenDebug("LogPageImpression Error: " + exp.Message,true);
            }
        }

        #endregion
    }
}
