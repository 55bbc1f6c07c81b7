/*
 * Records loyalty advert and offer impressions and clicks in a locked list, and opens offers
 * reached from notifications. A timer that repeats every 20 ms drains the list one item per tick
 * and logs each item through the plexure functions. AddItem queues an item unless one with the
 * same Id and Type is already listed. ProcessQueue marks the next unprocessed item under the lock
 * and logs it after the lock is released. ClearProcessedItems later removes the marked items, so a
 * repeat of the same event is ignored until then. Queue errors go to debug output, while
 * notification-offer failures reach the user as a dialog.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamanimation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TalteNor.ViewModel
{
    public class LoyaltyViewModel : MobileViewModelBase
    {
        IDialog _dialog;
        public bool StartTimer { get; set; }

        /// <summary>
        /// Guards ItemsToProcess between the timer callback and callers that add or clear items.
        /// </summary>
        object loc = new object();
        List<LoyaltyItem> ItemsToProcess = new List<LoyaltyItem>();
        PlexureFunctions plexure = new PlexureFunctions();
        

        public LoyaltyViewModel()
        {
            _dialog = SimpleIoc.Default.GetInstance<IDialog>();
            // Each tick handles at most one item, so the queue drains at up to 50 items per
            // second.
            Device.StartTimer(TimeSpan.FromMilliseconds(20), () =>
            {
                ProcessQueue();
                return true; // True = Repeat again, False = Stop the timer
            });
            
        }
        /// <summary>
        /// Async void, so every failure, including the login and loyalty checks below, ends in the
        /// caught dialog rather than reaching the caller. It returns silently when plexure is null.
        /// </summary>
        public async void ProcessNotificationOffer(int offerId,int messageId)
        {
            try
            {

                if (plexure == null) return;
                var auth = SimpleIoc.Default.GetInstance< AuthenticationViewModel>();
                if (auth == null || !auth.IsAuthenticated) throw new Exception("You must login to process loyalty offers");
                if (auth.CurrentUser.Loyalty == null || auth.CurrentUser.Loyalty.lAllowLoyalty == false) throw new Exception("You are not signed up for loyalty offers");
                // The offer is loaded fresh and its status decides the outcome. Only Available
                // navigates; every other status becomes an error message shown by the catch.
                var result = await plexure.LoadOffer(offerId, true);
                if (result.HasError) throw result.Error;
                var offer = result.Result;
                
                var offerStatus = LoyaltyFunctions.IsOfferAvailable(offer);
                switch (offerStatus)
                {
                    case LoyaltyStatus.Redeemed:
                        throw new Exception($"You have already redeemed this offer");
                    case LoyaltyStatus.NotAvailable:
                        // Builds a multi-line notice: the heading and a blank line, then Available
                        // Time, Available Days and Expiry Date lines, each added only when it has
                        // a value. The date prints as abbreviated month, two-digit day and
                        // two-digit year.
                        string message = "";
                        message += "This offer is currently not available" + Environment.NewLine + Environment.NewLine;
                        var timeOfDay = LoyaltyFunctions.GetTimeOfDayText(offer);
                        if (!string.IsNullOrEmpty(timeOfDay)) message += "Available Time: " + timeOfDay + Environment.NewLine;
                        var daysOfWeek = LoyaltyFunctions.GetDaysOfTheWeekText(offer);
                        if (!string.IsNullOrEmpty(daysOfWeek)) message += "Available Days: " + daysOfWeek + Environment.NewLine;
                        if (offer.EndDate != null) message += "Expiry Date: " + offer.EndDate.Value.ToString("MMM-dd-yy") + Environment.NewLine;
                        throw new Exception(message);
                    case LoyaltyStatus.DoNotShow:
                        throw new Exception("Offer currently not active");

                    // The offer is set on the shared OrderViewModel before navigation to the
                    // detail page starts.
                    case LoyaltyStatus.Available:
                        //show offer
                        SimpleIoc.Default.GetInstance<OrderViewModel>().CurrentValralioOffer = new CurrentValralioItem { Item = offer, ValralioType = ValralioItem.Offer };
                        await SimpleIoc.Default.GetInstance<IMobileNavigation>().NavigateTo(MobilePage.LoyaltyDetailPage);
                            
                        break;
                }
            }
            catch (Exception ex)
            {
                await _dialog.ShowDialog("Loyalty Error", ex.Message, false);

            }
        }
        public void ClearProcessedItems()
        {

            try
            {
                lock (loc)
                {
                    // Matches are copied to a list first, because removing from ItemsToProcess
                    // while Where is still enumerating it would throw.
                    ItemsToProcess.Where(q => q.IsProcessed == true).ToList().ForEach(q => { ItemsToProcess.Remove(q); });
                }
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex.Message, true);


            }
        }
        public  void AddItem(LoyaltyItem item)
        {
            try
            {
                // Any listed entry with the same Id and Type, processed or not, blocks the add.
                // For example, a second impression of ad 7 is dropped until ClearProcessedItems
                // removes the first.
                if (!ItemsToProcess.Any(q => q.Id == item.Id && q.Type == item.Type))
                {
                    lock (loc)
                    {
                        ItemsToProcess.Add(item);
                    }
                }
                
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex.Message, true);


            }
        }
        private void ProcessQueue()
        {
            try
            {
                LoyaltyItem item = null;
                lock (loc)
                {
                    // Marking the item under the lock means only one tick takes it. The item stays
                    // marked even if logging then throws, so a failed log is not retried.
                    item = ItemsToProcess.FirstOrDefault(q => q.IsProcessed == false);
                    if (item != null) item.IsProcessed = true;
                }

                

                ValralioAdvert ad = null;
                ValralioOffer offer = null;
                if (item != null && plexure != null)
                {
                    switch (item.Type)
                    {
                        case LoyaltyType.AdImpression:

                            ad = item.Item as ValralioAdvert;
                            plexure.LogAdvertImpression(ad.Id, ad.Channel, ad.Placement);
                            break;
                        case LoyaltyType.AdClicked:
                            ad = item.Item as ValralioAdvert;
                            plexure.LogAdvertClicked(ad.Id, ad.Channel, ad.Placement);
                            break;
                        // Adverts pass their channel and placement, while offers pass empty
                        // strings for both.
                        case LoyaltyType.OfferImpression:
                            offer = item.Item as ValralioOffer;
                            plexure.LogOfferImpression(offer.Id, "", "");
                            break;
                        case LoyaltyType.OfferClicked:
                            offer = item.Item as ValralioOffer;
                            plexure.LogOfferClicked(offer.Id, "", "");
                            break;
                    }
                }


            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex.Message, true);


            }
        }
        public override void Cleanup()
        {
            // Stops receiving messages and drops the dialog reference before the base cleanup
            // runs.
            Messenger.Default.Unregister(this);
            _dialog = null;
            base.Cleanup();

        }
    }
}
