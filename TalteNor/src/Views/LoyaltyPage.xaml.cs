/*
 * Shows a loyalty screen with a customer barcode and two tabs of offers and adverts, and lets the
 * barcode be expanded to full screen. When the page appears it checks the current user's loyalty
 * flag, logs in through valralio if needed, and loads offers, adverts and the customer ID in
 * parallel when no items are held yet. Loaded items are filtered by status and tag, sorted by
 * weight and split into two collections, and Items points at the one chosen by
 * Settings.SelectedLoyaltyMenu. Scrolling, switching tabs and appearing record impressions,
 * through LoyaltyViewModel, for cards that lie fully inside the visible area. Leaving the page
 * clears BindingContext, and appearing sets it again.
 */
using System;
using System.Collections.Generic;
using static TalteNor.Helpers.NetworkFunctions;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using TalteNor.Controls;
using Xamarin.Forms.Xaml;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

//Referenced components
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using GalaSoft.MvvmLight.Ioc;
using Xamarin.Forms;
using TalteNor.Helpers;
using TalteNor.Model;
using System.Collections.ObjectModel;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Rg.Plugins.Popup.Extensions;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoyaltyPage : MyBasePage,IDisposable
    {
        #region Events and Variables
        /// <summary>
        /// Single instance used for the registration check, page-change logging, login and the
        /// three concurrent loads in LoadOffers.
        /// </summary>
        PlexureFunctions valralio = new PlexureFunctions();
        public bool IsProcessing  = false;
        public bool DialogResult = false;
        public bool IsBarCodeExpanded = false;
        /// <summary>
        /// Resolved once in the constructor and used only to clear processed items on appearing;
        /// IsControlInView resolves the view model from SimpleIoc itself.
        /// </summary>
        LoyaltyViewModel loyaltyVm;


        #region Properties

        /// <summary>
        /// These bindable properties are what the XAML binds to, because the page sets
        /// BindingContext to itself.
        /// </summary>
        public string BannerImage
        {
            get { return (string)GetValue(BannerImageProperty); }
            set { SetValue(BannerImageProperty, value); }
        }

        /// <summary>
        /// Untagged or in-app offers, plus in-app adverts, sorted by descending Weight.
        /// </summary>
        public ObservableCollection<object> AvailableOffers
        {
            get { return (ObservableCollection<object>)GetValue(AvailableOffersProperty); }
            set { SetValue(AvailableOffersProperty, value); }
        }

        /// <summary>
        /// In-store offers and adverts, each flagged IsShowAndGo, sorted by descending Weight.
        /// </summary>
        public ObservableCollection<object> AvailableShowAndGo
        {
            get { return (ObservableCollection<object>)GetValue(AvailableShowAndGoProperty); }
            set { SetValue(AvailableShowAndGoProperty, value); }
        }

        /// <summary>
        /// Holds the same instance as AvailableOffers or AvailableShowAndGo, not a copy, depending
        /// on the selected tab.
        /// </summary>
        public ObservableCollection<object> Items
        {
            get { return (ObservableCollection<object>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Set to half the page width less 30 just before the first load; for example a width of
        /// 410 gives 190.
        /// </summary>
        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        public ValralioLoyaltyCard LoyaltyCard
        {
            get { return (ValralioLoyaltyCard)GetValue(LoyaltyCardProperty); }
            set { SetValue(LoyaltyCardProperty, value); }
        }

        public string CustomerID
        {
            get { return (string)GetValue(CustomerIDProperty); }
            set { SetValue(CustomerIDProperty, value); }
        }

        /// <summary>
        /// Filled from AppFunctions.GetScreenSize on each appearance and used to size the
        /// full-screen barcode.
        /// </summary>
        public ScreenSize ScreenSize
        {
            get { return (ScreenSize)GetValue(ScreenSizeProperty); }
            set { SetValue(ScreenSizeProperty, value); }
        }
        #endregion

        #endregion

        #region Constructor
        public LoyaltyPage()
        {
            try
            {
                //Init components
                InitializeComponent();

                // Make ios full screen from status to home bar
                Page.SetUseSafeArea(On<iOS>(), true);
                Page.SetLargeTitleDisplay(On<iOS>(), LargeTitleDisplayMode.Always);

                // The system navigation bar is hidden; both custom toolbars get the same options,
                // back and menu on, location and order off.
                NavigationPage.SetHasNavigationBar(this, false);
                NowToolbar.ShowBackOption = true;
                NowToolbar.ShowLocationOption = false;
                NowToolbar.ShowMenuOption = true;
                NowToolbar.ShowOrderOption = false;

                NowToolbar2.ShowBackOption = true;
                NowToolbar2.ShowLocationOption = false;
                NowToolbar2.ShowMenuOption = true;
                NowToolbar2.ShowOrderOption = false;

                //Hide controls
                grdRoot.IsVisible = false;

                // Binding to the page itself lets the XAML reach the bindable properties declared
                // above.
                BindingContext = this;

                // Rounded tab buttons are applied on iOS only; other platforms keep the XAML
                // corner radius.
                if (Device.RuntimePlatform == TalteNor.Helpers.DeviceType.iOS)
                {
                    btnOffers.CornerRadius = 10;
                    btnShowAndGo.CornerRadius = 10;
                }

                loyaltyVm = SimpleIoc.Default.GetInstance<LoyaltyViewModel>();

                //Log page change
                if (valralio.IsRegistered)
                {
                    // Page changes are logged only when valralio reports that it is registered.
                    valralio.LogPageChange((int)ValralioPageEnum.PlextIneractionPage);
                }

                // Both barcode images are put in the accessibility tree, with names ending in the
                // expand or reduce hint that matches what a tap on them does.
                AutomationProperties.SetIsInAccessibleTree(BarcodeImageView, true);
                AutomationProperties.SetName(BarcodeImageView, "Customer Identification Barcode Image. " + AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Expand));

                AutomationProperties.SetIsInAccessibleTree(imgFullBarCode, true);
                AutomationProperties.SetName(imgFullBarCode, "Customer Identification Barcode Image. " + AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Reduce));

                pageName.Focus();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills both item collections, the banner and the customer ID. Errors from the offer and
        /// advert loads are collected and raised together only after the lists are assigned, while
        /// a customer ID error is thrown before that, so the lists are then left unchanged. grdRoot
        /// is hidden while loading and shown again in finally on every path.
        /// </summary>
        private async void LoadOffers()
        {
            ObservableCollection<object> tempOffers = new ObservableCollection<object>();
            ObservableCollection<object> tempShowAndGo = new ObservableCollection<object>();

            try
            { 
                grdRoot.IsVisible = false;
                IsBusy = true;
                string errors = "";

                // All three requests are started before any await so they run concurrently;
                // reading .Result afterwards cannot block, because WhenAll has already completed
                // them.
                Task<LoadSingleResult<string>> custResult = valralio.GetCustomerID();

                var offersResults = valralio.LoadOffers();
                var advertResults = valralio.LoadAdvertisements();

                await Task.WhenAll(custResult, offersResults, advertResults);


                if (offersResults.Result.HasError)
                {
                    errors += offersResults.Result.Error.Message + Environment.NewLine;
                }
                else
                {
                    foreach (ValralioOffer itm in offersResults.Result.Results)
                    {
                        // Offers are kept unless their status is Redeemed or DoNotShow, so
                        // statuses other than Available still reach the lists and are greyed out
                        // by CachedImage_BindingContextChanged.
                        LoyaltyStatus status = LoyaltyFunctions.IsOfferAvailable(itm);

                        if (status != LoyaltyStatus.Redeemed && status != LoyaltyStatus.DoNotShow)
                        {
                            //Add untagged and in_app_offers items to offers and in_store_offers items to show and go
                            if (itm.Tags.Count == 0 || itm.Tags.Count(q => q.ToLower() == ValralioTags.InAppOffers) > 0)
                            {
                                // An offer can land in both lists; for example one tagged both
                                // in-app and in-store appears under both tabs, and one with no
                                // tags appears only under offers.
                                tempOffers.Add(itm);
                            }

                            if (itm.Tags.Count(q => q.ToLower() == ValralioTags.InStoreOffers) > 0)
                            {
                                // The flag is set on the shared object, so an offer that is in
                                // both lists reports IsShowAndGo in both.
                                itm.IsShowAndGo = true;
                                tempShowAndGo.Add(itm);
                            }
                        }
                    }
                }

                if (advertResults.Result.HasError)
                {
                    errors += advertResults.Result.Error.Message + Environment.NewLine;
                }
                else
                {
                    // Only the first banner advert is used; banners are excluded from the lists
                    // below, and BannerImage keeps its old value when there is none.
                    var banner = advertResults.Result.Results.FirstOrDefault(q => q.IsBanner);

                    if (banner != null)
                    {
                        BannerImage = banner.ImageUrl;
                    }

                    foreach (ValralioAdvert itm in advertResults.Result.Results.Where(q => !q.IsBanner))
                    {
                        // Adverts are stricter than offers: only Available ones are kept, and an
                        // untagged advert goes into neither list.
                        LoyaltyStatus status = LoyaltyFunctions.IsAdvertAvailable(itm);

                        if (status == LoyaltyStatus.Available)
                        {
                            //Add in_app_offers items to offers and in_store_offers items to show and go
                            if (itm.Tags.Count(q => q.ToLower() == ValralioTags.InAppOffers) > 0)
                            {
                                tempOffers.Add(itm);
                            }

                            if (itm.Tags.Count(q => q.ToLower() == ValralioTags.InStoreOffers) > 0)
                            {
                                itm.IsShowAndGo = true;
                                tempShowAndGo.Add(itm);
                            }
                        }
                    }
                }

                if (custResult.Result.HasError)
                {
                    // Throwing here skips the list assignment, and the dialog shows only this
                    // error, not the messages collected in errors.
                    throw custResult.Result.Error;
                }
                else
                {
                    var custID = custResult.Result.Result;
                    CustomerID = custID;
                    // Raised in addition to the change that the bindable setter already signals.
                    OnPropertyChanged("CustomerID");
                }

                // OfType drops anything that is not a ValralioBaseItem, and the heaviest items come
                // first. Both collections are rebuilt as new instances so their bindable
                // properties change and the views refresh.
                AvailableShowAndGo = new ObservableCollection<object>(tempShowAndGo.OfType<ValralioBaseItem>().OrderByDescending(q => q.Weight));
                AvailableOffers = new ObservableCollection<object>(tempOffers.OfType<ValralioBaseItem>().OrderByDescending(q => q.Weight));

                // A stored value of 0 shows offers; any other value shows the show-and-go list.
                if (Settings.SelectedLoyaltyMenu == 0)
                {
                    Items = AvailableOffers;
                }
                else
                {
                    Items = AvailableShowAndGo;
                }

                foreach (var value in AvailableShowAndGo)
                {
                    if (value is ValralioOffer)
                    {
                        try
                        {
                        }
                        catch { }
                    }
                }

                foreach (var value in AvailableOffers)
                {
                    if (value is ValralioOffer)
                    {
                        try
                        {
                        }
                        catch { }
                    }
                }

                // One-shot timer: after three seconds it scrolls by one unit; a scroll that moves
                // the view raises Scrolled, which runs IsControlInView over the cards laid out by
                // then.
                Device.StartTimer(new TimeSpan(0, 0, 3), () =>
                {
                    ScrollContainer.ScrollToAsync(0, 1, true);
                    return false; // return true to repeat counting, false to stop timer
                });

                // Busy is cleared before the collected errors are thrown; the catch clears it
                // again for every other exception.
                IsBusy = false;

                if (!string.IsNullOrEmpty(errors))
                {
                    throw new Exception(errors);
                }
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

        /// <summary>
        /// The tapped StackLayout carries the advert as its BindingContext. Adverts without a URL
        /// are stored in OrderViewModel.CurrentValralioOffer and open LoyaltyDetailPage, while
        /// adverts with a URL open through the system launcher.
        /// </summary>
        async void AdvertTapped_Tapped(object sender, System.EventArgs e)
        {
            try
            {
                IsBusy = true;

                var stackControl = sender as StackLayout;

                if (stackControl != null)
                {
                    ValralioAdvert offer = stackControl.BindingContext as ValralioAdvert;

                    if (offer != null)
                    {
                        IsBusy = false;
                        if (string.IsNullOrEmpty(offer.AdvertUrl))
                        {
                            SimpleIoc.Default.GetInstance<OrderViewModel>().CurrentValralioOffer = new CurrentValralioItem() { Item = offer, ValralioType = ValralioItem.Advert };

                            await SimpleIoc.Default.GetInstance<IMobileNavigation>().NavigateTo(MobilePage.LoyaltyDetailPage);
                        }
                        else
                        {
                            // A malformed AdvertUrl makes the Uri constructor throw, which the
                            // catch turns into an error dialog.
                            await Launcher.OpenAsync(new Uri(offer.AdvertUrl));
                        }
                    }

                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Error", ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as AdvertTapped_Tapped, but an offer always goes to LoyaltyDetailPage, with
        /// the item type set to Offer.
        /// </summary>
        private async void OfferTapped_Tapped(object sender, System.EventArgs e)
        {
            try
            {
                IsBusy = true;

                var stackControl = sender as StackLayout;

                if (stackControl != null)
                {
                    ValralioOffer offer = stackControl.BindingContext as ValralioOffer;

                    if (offer != null)
                    {
                        IsBusy = false;
                        SimpleIoc.Default.GetInstance<OrderViewModel>().CurrentValralioOffer = new CurrentValralioItem() { Item = offer, ValralioType = ValralioItem.Offer };

                        await SimpleIoc.Default.GetInstance<IMobileNavigation>().NavigateTo(MobilePage.LoyaltyDetailPage);
                    }

                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Error", ex.Message);
            }
        }

        /// <summary>
        /// Order matters: the loyalty check and login come first, then processed items are cleared
        /// before IsControlInView records impressions for this visit, then the data load, barcode
        /// sizing and tab colours.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                var currentUser = SimpleIoc.Default.GetInstance<AuthenticationViewModel>().CurrentUser;

                // Users without loyalty data, or with lAllowLoyalty false, are sent back before
                // any login or loading happens.
                if (currentUser.Loyalty == null || !currentUser.Loyalty.lAllowLoyalty)
                {
                    await SimpleIoc.Default.GetInstance<IMobileNavigation>().GoBack();
                    return;
                }

                //If we are not logged on valralio , login
                if (!valralio.IsLoggedIn())
                {
                    var outlet = SimpleIoc.Default.GetInstance<OrderViewModel>().CurrentStore;

                    // When no store is selected, outlet code 0 is passed to the login.
                    var retVal = await valralio.LoginUser(SimpleIoc.Default.GetInstance<AuthenticationViewModel>().CurrentUser, outlet == null ? 0 : outlet.OutletCode);

                    if (retVal.HasError)
                    {
                        IsBusy = false;
                        // On a login error the user sees the message and is sent back, so nothing
                        // else on the page runs.
                        await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Loyalty Login Error", retVal.Error);
                        await SimpleIoc.Default.GetInstance<IMobileNavigation>().GoBack();
                        return;
                    }
                }

                if (loyaltyVm != null)
                {
                    loyaltyVm.ClearProcessedItems();
                }

                //Set bind context
                BindingContext = this;
                // For example a width of 410 gives a holder height of 200; imgLoyalty then uses
                // the holder's current laid-out Height, not the value just requested.
                gridHolder.HeightRequest = (this.Width - 10) / 2;
                imgLoyalty.WidthRequest = gridHolder.Height * 2;

                IsControlInView();
                

                // Loading runs only when no items are held, so returning to the page keeps the
                // earlier lists instead of fetching again.
                if (Items == null || !Items.Any())
                {
                    ItemWidth = (this.Width - 30) / 2;

                    //Load offers and banners.
                    LoadOffers();
                }

                //Get screen size
                ScreenSize = AppFunctions.GetScreenSize();

                // The full-screen barcode spans the screen width and a third of its height.
                imgFullBarCode.BarcodeOptions.Width = ScreenSize.Width;
                imgFullBarCode.BarcodeOptions.Height = ScreenSize.ThirdHeight;

                // Reapplies the stored tab's button colours; Items was already set by LoadOffers
                // or kept from before.
                SelectMenu(Settings.SelectedLoyaltyMenu);

                base.OnAppearing();
            }
            catch (Exception ex)
            {
            }
        }

        protected override void OnDisappearing()
        {
            try
            {
                // Dispose only clears BindingContext, and OnAppearing sets it again on return.
                Dispose();
                base.OnDisappearing();
            }
            catch (Exception ex)
            {

            }
        }

        public void Dispose()
        {
            try
            {
                BindingContext = null;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returning true stops the platform's own back handling, so the app's navigation service
        /// performs the back step instead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {

            try
            {
                DialogResult = false;
                SimpleIoc.Default.GetInstance<IMobileNavigation>().GoBack();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
        }

        /// <summary>
        /// Swaps the main grid and the full-screen barcode, so exactly one of them is visible after
        /// each tap.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                if (grdFullScreen.IsVisible)
                {
                    grdRoot.IsVisible = true;
                    grdFullScreen.IsVisible = false;
                }
                else
                {
                    grdRoot.IsVisible = false;
                    grdFullScreen.IsVisible = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Switching tabs changes which cards are shown, so visibility is checked again to record
        /// their impressions.
        /// </summary>
        private void Offers_Clicked(object sender, EventArgs e)
        {
            Items = AvailableOffers;
            SelectMenu(0);
            IsControlInView();
        }

        private void ShowAndGo_Clicked(object sender, EventArgs e)
        {
            Items = AvailableShowAndGo;
            SelectMenu(1);
            IsControlInView();
        }

        /// <summary>
        /// Stores the tab choice so the next load and the next appearance use it; 0 highlights
        /// offers, and any other value highlights show and go.
        /// </summary>
        private void SelectMenu(int menuCode)
        {
            Settings.SelectedLoyaltyMenu = menuCode;

            if (menuCode == 0)
            {
                btnOffers.BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"];
                btnShowAndGo.BackgroundColor = Color.White;
            }
            else
            {
                btnOffers.BackgroundColor = Color.White;
                btnShowAndGo.BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"];
            }


        }

        /// <summary>
        /// Offers that are not Available, such as expired-looking ones kept by LoadOffers, are
        /// drawn in grayscale; images bound to anything other than an offer have their
        /// transformations cleared.
        /// </summary>
        private void CachedImage_BindingContextChanged(object sender, EventArgs e)
        {
            var imgControl = sender as FFImageLoading.Forms.CachedImage;

            if (imgControl != null)
            {
                ValralioOffer offer = imgControl.BindingContext as ValralioOffer;

                if (offer != null)
                {
                    if (LoyaltyFunctions.IsOfferAvailable(offer) != LoyaltyStatus.Available)
                    {
                        imgControl.Transformations = new List<FFImageLoading.Work.ITransformation>
                        {
                            new FFImageLoading.Transformations.GrayscaleTransformation()
                        };
                    }
                }
                else
                {
                    imgControl.Transformations = new List<FFImageLoading.Work.ITransformation>();
                }
            }
        }

        private void StackLayout_MeasureInvalidated(object sender, EventArgs e)
        {

        }

        private void ScrollContainer_Scrolled(object sender, ScrolledEventArgs e)
        {
            IsControlInView();
        }


        /// <summary>
        /// Collects the cards from both data holders and records an impression for each one fully
        /// on screen: adverts as AdImpression, offers as OfferImpression. Other binding contexts
        /// are ignored.
        /// </summary>
        bool IsControlInView()
        {
             var scrollAbs = UIHelper.GetAbsolutePositionByAbsoluteLayout(ScrollContainer);

            List<StackLayout> items = dataHolder1.Children.OfType<StackLayout>().ToList();
            dataHolder2.Children.OfType<StackLayout>().ToList().ForEach(q => items.Add(q));

            foreach (StackLayout stk in items)
            {
                var ctrlSize = stk.Bounds;

                Rectangle rec = UIHelper.GetAbsolutePositionByAbsoluteLayout(stk);

                // The absolute position ignores scrolling, so the scroll offset is subtracted; for
                // example an absolute Y of 900 with ScrollY 600 gives 300.
                rec.Y = rec.Y - ScrollContainer.ScrollY; 

                //Check if is visible
                if (rec.Y >= scrollAbs.Y && (rec.Y + rec.Height) <= (pageHolder.Height + 5))
                {
                    ValralioAdvert ad = stk.BindingContext as ValralioAdvert;

                    if (ad != null)
                    {
                        SimpleIoc.Default.GetInstance<LoyaltyViewModel>().AddItem(new LoyaltyItem() { Id = ad.Id, Item = ad, Type = LoyaltyType.AdImpression });
                    }
                    else
                    {
                        ValralioOffer offer = stk.BindingContext as ValralioOffer;

                        if (offer != null)
                        {
                            SimpleIoc.Default.GetInstance<LoyaltyViewModel>().AddItem(new LoyaltyItem() { Id = offer.Id, Item = offer, Type = LoyaltyType.OfferImpression });
                        }
                    }
                }

            }

            return true;
        }

        #endregion
    }
}
