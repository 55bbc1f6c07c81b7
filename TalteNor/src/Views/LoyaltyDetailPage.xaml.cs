/*
 * Shows one loyalty offer or advert, read from the order view model's current item, and lets the
 * user redeem an offer. To redeem, the page turns the offer's ExtendedData into a plu, looks that
 * plu up for the selected store's outlet, redeems the offer through PlexureFunctions, and then
 * passes the menu item, with the offer attached, to the menu view model's selection command. The
 * click handler is attached in the constructor and again on appearing. On disappearing, Dispose
 * clears the binding context and detaches the handler, so the page only works while OnAppearing
 * has restored both. Any failure along the redeem path ends in an error dialog.
 */
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Diagnostics;
using GalaSoft.MvvmLight.Ioc;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoyaltyDetailPage : MyBasePage, IDisposable
    {
        /// <summary>
        /// Holds the offer being shown. OnAppearing sets it, and it is null when the current item
        /// is not an offer.
        /// </summary>
        public static readonly BindableProperty LoyaltyOfferProperty = BindableProperty.Create(propertyName: "LoyaltyOffer",
                                                                                                  returnType: typeof(ValralioOffer),
                                                                                                  declaringType: typeof(LoyaltyDetailPage),
                                                                                                  defaultValue: default(ValralioOffer),
                                                                                                  defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Holds the advert being shown. OnAppearing sets it, and it is null when the current item
        /// is not an advert.
        /// </summary>
        public static readonly BindableProperty LoyaltyAdvertProperty = BindableProperty.Create(propertyName: "LoyaltyAdvert",
                                                                                                   returnType: typeof(ValralioAdvert),
                                                                                                   declaringType: typeof(LoyaltyDetailPage),
                                                                                                   defaultValue: default(ValralioAdvert),
                                                                                                   defaultBindingMode: BindingMode.OneWay);
        
        public ValralioOffer LoyaltyOffer
        {
            set { SetValue(LoyaltyOfferProperty, (ValralioOffer)value); }
            get { return (ValralioOffer)GetValue(LoyaltyOfferProperty); }
        }
        
        public ValralioAdvert LoyaltyAdvert
        {
            set { SetValue(LoyaltyAdvertProperty, (ValralioAdvert)value); }
            get { return (ValralioAdvert)GetValue(LoyaltyAdvertProperty); }
        }

        /// <summary>
        /// This page itself only ever assigns false here, in its back-button handler.
        /// </summary>
        public bool DialogResult = false;

        public LoyaltyDetailPage()
        {
            try
            {
                InitializeComponent();

                // These calls affect iOS only and do nothing on other platforms.
                On<iOS>().SetUseSafeArea(true);
                On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);

                // The system navigation bar is hidden, so NowToolbar supplies the only navigation,
                // and here only its back option.
                Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
                NowToolbar.ShowBackOption = true;
                NowToolbar.ShowLocationOption = false;
                NowToolbar.ShowMenuOption = false;
                NowToolbar.ShowOrderOption = false;

                // Bindings in the XAML resolve against this page's own LoyaltyOffer and
                // LoyaltyAdvert properties.
                BindingContext = this;

                btnRedeem.Clicked += BtnRedeem_Clicked;

                Focus();
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output, so a partly initialised page can
                // still be shown.
                Debug.WriteLine($"Error new LoyaltyDetailPage: {ex}");
            }
        }

        protected override void OnAppearing()
        {
            try
            {
                // Needed because Dispose set the binding context to null the last time the page
                // disappeared.
                BindingContext = this;

                // Removing before adding keeps exactly one subscription. The constructor has
                // already subscribed, so without this the first appearance would make one click
                // run the redeem twice.
                btnRedeem.Clicked -= BtnRedeem_Clicked;
                btnRedeem.Clicked += BtnRedeem_Clicked;

                CurrentValralioItem currentValralioOffer = SimpleIoc.Default.GetInstance<TalteNor.ViewModel.OrderViewModel>().CurrentValralioOffer;
                
                // The item's type decides which property is filled and the other becomes null. For
                // example, an advert item gives a null LoyaltyOffer and a set LoyaltyAdvert. A
                // null current item leaves both null.
                this.LoyaltyOffer = currentValralioOffer?.ValralioType == ValralioItem.ValralioOffer ? (ValralioOffer)currentValralioOffer?.Item : null;
                this.LoyaltyAdvert = currentValralioOffer?.ValralioType == ValralioItem.ValralioAdvert ? (ValralioAdvert)currentValralioOffer?.Item : null;

                base.OnAppearing();
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error LoyaltyDetailPage.OnAppearing: {ex}");
            }
        }

        protected override void OnDisappearing()
        {
            try
            {
                // Runs on every disappearance, including when another page is pushed on top.
                // Coming back relies on OnAppearing to rebind and resubscribe.
                this.Dispose();
                base.OnDisappearing();
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error LoyaltyDetailPage.OnDisappearing: {ex}");
            }
        }

        public void Dispose()
        {
            try
            {
                BindingContext = null;

                btnRedeem.Clicked -= BtnRedeem_Clicked;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error LoyaltyDetailPage.Dispose: {ex}");
            }
        }

        protected override bool OnBackButtonPressed()
        {
            try
            {
                DialogResult = false;
                // Returning true tells Xamarin.Forms the back press is handled, so the default pop
                // does not also run after this service navigation.
                SimpleIoc.Default.GetInstance<IMobileNavigation>().GoBack();

                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error LoyaltyDetailPage.OnBackButtonPressed: {ex}");
                return true;
            }
        }

        private async void BtnRedeem_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Every path clears this again, either below on success or in the catch.
                IsBusy = true;
                var selectedLocation = SimpleIoc.Default.GetInstance<TalteNor.ViewModel.OrderViewModel>().CurrentStore;

                // Each exception thrown in this method becomes the text of the error dialog.
                if (selectedLocation == null)
                {
                    throw new Exception("No Store Currently Selected.");
                }

                // Get plu to link to sales menu item
                int plu = 0;
                // TryParse leaves plu at 0 when it fails, so a null, empty, non-numeric or "0"
                // value all reach the same error.
                Int32.TryParse(LoyaltyOffer.ExtendedData, out plu);
                
                if (plu == 0)
                {
                    throw new Exception("No Plu Configured for item");
                }

                // The lookup is per outlet, so a plu with no item at this store gives a null
                // result and the "not available" message.
                var result = await SimpleIoc.Default.GetInstance<IDataSource>().LoadPlexureMenuItemByPlu(plu, selectedLocation.OutletCode);
                if (result.HasError)
                {
                    throw result.Error;
                }
                else
                {
                    if (result.Result == null)
                    {
                        throw new Exception("Offer not available at your current selected location");
                    }
                    else
                    {
                        WebSalesMenuItem mi = result.Result;

                        // Redeem the Plexure Offer
                        if (mi != null)
                        {
                            var valralioExtensions = new PlexureFunctions();
                            if (valralioExtensions.IsRegistered)
                            {
                                // Redemption uses both the offer Id and its InstanceID.
                                var offerResult = await valralioExtensions.RedeemOffer(LoyaltyOffer.Id, LoyaltyOffer.InstanceID);
                                if (offerResult.HasError)
                                {
                                    throw offerResult.Error;
                                }
                                else
                                {
                                    // Runs only after a successful redemption. The RewardHolder
                                    // carries the offer along with the menu item into the
                                    // selection command.
                                    SimpleIoc.Default.GetInstance<TalteNor.ViewModel.MenuViewModel>().MenuItemSelectedCmd.Execute(new TalteNor.Model.ChangeMenuItemCommand() { MenuItem = mi, CommandType = TalteNor.Model.MenuItemCommandType.Normal, RewardHolder = new TalteNor.Model.RewardHolder() { Offer = LoyaltyOffer } });
                                }
                            }
                        }
                    }
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                // Shows the exception message as the dialog text, so the messages thrown above are
                // what the user reads.
                await SimpleIoc.Default.GetInstance<ViewModel.Interfaces.IDialog>().ShowDialog("Error", ex.Message, false);
            }
        }
    }
}
