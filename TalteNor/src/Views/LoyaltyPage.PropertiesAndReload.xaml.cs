/*
 * Loads and publishes the loyalty page's data. ReLoad requests the customer ID, offers and
 * advertisements at the same time. It sorts the offers and adverts into an in-app list and an
 * in-store list, where in-store items get IsShowAndGo set, and stores both lists and the first
 * banner image in the page's bindable properties. Offer and advert errors are gathered into one
 * message that is reported only after the lists are published. A customer ID error stops the
 * reload before any list is replaced.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading;
using GalaSoft.MvvmLight.Ioc;
using TalteNor.Enums;
using TalteNor.Helpers;
using TalteNor.Model;
using TalteNor.Services;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    public partial class LoyaltyPage : MyBasePage, IDisposable
    {
        public static readonly BindableProperty BannerImageProperty =
            BindableProperty.Create("BannerImage", typeof(string), typeof(LoyaltyPage), "");

        public static readonly BindableProperty AvailableOffersProperty =
            BindableProperty.Create("AvailableOffers", typeof(ObservableCollection<object>), typeof(LoyaltyPage), null);

        public static readonly BindableProperty AvailableShowAndGoProperty =
            BindableProperty.Create("AvailableShowAndGo", typeof(ObservableCollection<object>), typeof(LoyaltyPage),
                null);

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create("Items", typeof(ObservableCollection<object>), typeof(LoyaltyPage), null);

        public static readonly BindableProperty ItemWidthProperty =
            BindableProperty.Create("ItemWidth", typeof(double), typeof(LoyaltyPage), null);

        public static readonly BindableProperty LoyaltyCardProperty =
            BindableProperty.Create("LoyaltyCard", typeof(ValralioLoyaltyCard), typeof(LoyaltyPage), null);

        public static readonly BindableProperty CustomerIDProperty =
            BindableProperty.Create("CustomerIDProperty", typeof(string), typeof(LoyaltyPage), null);

        public static readonly BindableProperty ScreenSizeProperty =
            BindableProperty.Create("ScreenSize", typeof(ScreenSize), typeof(LoyaltyDetailNewPage), null);

        /// <summary>
        /// Hides grdRoot and sets IsBusy while loading; the finally block shows the grid again on
        /// both success and failure.
        /// </summary>
        private async void ReLoad()
        {
            var availableOffers = new ObservableCollection<object>();
            var availableShowAndGo = new ObservableCollection<object>();

            try
            {
                grdRoot.IsVisible = false;

                IsBusy = true;

                var err = "";

                var custIdReq = valralio.GetCustomerID();

                var offerReq = valralio.LoadOffers();

                var advertsReq = valralio.LoadAdvertisements();

                // Awaiting all three tasks first means the later .Result reads return at once.
                // They no longer block.
                await Task.WhenAll(custIdReq, offerReq, advertsReq);

                if (offerReq.Result.HasError)
                {
                    err += $"{offerReq.Result.Error.Message}{Environment.NewLine}";
                }
                else
                {
                    foreach (var o in offerReq.Result.Results)
                    {
                        var check = LoyaltyFunctions.IsOfferAvailable(o);

                        // Offers are dropped only when redeemed or marked DoNotShow, so any other
                        // status still gets listed; adverts use a stricter test.
                        if (check == LoyaltyStatus.Redeemed || check == LoyaltyStatus.DoNotShow) continue;

                        // Tag matching ignores case through ToLower. An untagged offer goes to the
                        // in-app list, and an offer with both tags lands in both lists.
                        if (o.Tags.Count == 0 ||
                            o.Tags.Count(q => q.ToLower() == "in_app_offers") > 0) availableOffers.Add(o);

                        if (o.Tags.Count(q => q.ToLower() == "in_store_offers") > 0)
                        {
                            o.IsShowAndGo = true;

                            availableShowAndGo.Add(o);
                        }
                    }
                }

                if (advertsReq.Result.HasError)
                {
                    err += $"{advertsReq.Result.Error.Message}{Environment.NewLine}";
                }
                else
                {
                    // Only the first banner advert is used. If there is none, BannerImage keeps
                    // whatever value it already had.
                    var imgItem = advertsReq.Result.Results.FirstOrDefault(q => q.IsBanner);
                    if (imgItem != null) BannerImage = imgItem.ImageUrl;

                    foreach (var o in advertsReq.Result.Results.Where(q => !q.IsBanner))
                    {
                        var check = LoyaltyFunctions.IsAdvertAvailable(o);

                        // Adverts must be exactly Available to be listed.
                        if (check != LoyaltyStatus.Available) continue;

                        // Unlike offers, an untagged advert goes into neither list.
                        if (o.Tags.Count(q => q.ToLower() == "in_app_offers") > 0) availableOffers.Add(o);

                        if (o.Tags.Count(q => q.ToLower() == "in_store_offers") > 0)
                        {
                            o.IsShowAndGo = true;

                            availableShowAndGo.Add(o);
                        }
                    }
                }

                // Throwing here skips publishing entirely, so the lists keep their previous
                // contents and the catch block shows this error.
                if (custIdReq.Result.HasError) throw custIdReq.Result.Error;

                var cardId = custIdReq.Result.Result;

                CustomerID = cardId;

                OnPropertyChanged("CustomerID");

                // OfType drops any item that is not a ValralioBaseItem. The sort is stable, so items
                // of equal weight keep their load order.
                AvailableShowAndGo = new ObservableCollection<object>(availableShowAndGo.OfType<ValralioBaseItem>()
                    .OrderByDescending(q => q.Weight));

                AvailableOffers =
                    new ObservableCollection<object>(
                        availableOffers.OfType<ValralioBaseItem>().OrderByDescending(q => q.Weight));

                // Items refers to the same collection instance as the chosen list, so it is not a
                // copy.
                if (Settings.SelectedLoyaltyMenu == 0)
                    Items = AvailableOffers;
                else
                    Items = AvailableShowAndGo;

                // Returning false makes this a one-shot timer. Three seconds after loading it
                // scrolls the container to a vertical offset of 1.
                Device.StartTimer(TimeSpan.FromSeconds(3),
                    () =>
                    {
                        ScrollContainer.ScrollToAsync(0, 1, true);

                        return false;
                    });

                IsBusy = false;

                // Offer and advert errors are raised only after the lists have been published. The
                // user sees whatever loaded, followed by a dialog listing each error message on
                // its own line.
                if (!string.IsNullOrEmpty(err)) throw new Exception(err);
            }
            catch (Exception ex)
            {
                IsBusy = false;

                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Error", ex);
            }
            finally
            {
                grdRoot.IsVisible = true;
            }
        }
    }
}
