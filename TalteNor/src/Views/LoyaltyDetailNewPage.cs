/*
 * Shows the detail page for one loyalty offer and carries out its redemption. The page is its own
 * binding context, so the XAML binds to the bindable properties declared here; the screen is kept
 * on while it shows, and bindings are detached when it disappears. The redeem button takes one of
 * three paths: a show-and-go path that reserves the offer, swaps the header image and starts a
 * 15-minute countdown; a promo-code-only path that reserves the offer, records the coupon and
 * opens the menu; and a menu-item path that loads the item for the current store and hands it to
 * the menu view model. Any exception on these paths is shown in an error dialog. A SkiaSharp
 * canvas draws a filled circle holding today's month and day.
 */
using AlohaKit.Animations;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Mopups.Pages;
using Mopups.Services;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.Services.TalteNor.Services;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Page = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace TalteNor.Views;

public partial class LoyaltyDetailNewPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Set to false when the hardware back button is pressed.
    /// </summary>
    public bool DialogResult;

    /// <summary>
    /// Fill colour of the date circle drawn in canvasView_PaintSurface.
    /// </summary>
    private SKColor pri = new SKColor(237, 148, 28);
    private SKColor sec = new SKColor(21, 67, 140);

    public LoyaltyDetailNewPage()
    {
        try
        {
            InitializeComponent();

            // Applies only on iOS: content stays inside the safe area, and the large-title display
            // mode is set.
            Page.SetUseSafeArea(On<iOS>(), true);
            Page.SetLargeTitleDisplay(On<iOS>(), Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode.Always);

            // The navigation bar is hidden; NowToolbar supplies the back and menu options
            // configured below.
            NavigationPage.SetHasNavigationBar(this, false);

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;

            // Reset to false in OnDisappearing, so the screen stays awake only while this page is
            // showing.
            DeviceDisplay.KeepScreenOn = true;

            // Binding to the page itself lets XAML bindings resolve to the bindable properties in
            // the region below.
            BindingContext = this;

            Focus();
        }
        catch(Exception cc)
        {
            
        }
    }

    #region Binding Properties

    public string ImageUrl
    {
        get => (string)GetValue(ImageUrlProperty);
        set => SetValue(ImageUrlProperty, value);
    }

    public ScreenSize ScreenSize
    {
        get => (ScreenSize)GetValue(ScreenSizeProperty);
        set => SetValue(ScreenSizeProperty, value);
    }

    public bool IsOfferAvailable
    {
        get => (bool)GetValue(IsOfferAvailableProperty);
        set => SetValue(IsOfferAvailableProperty, value);
    }

    public bool ShowRedeemButton
    {
        get => (bool)GetValue(ShowRedeemButtonProperty);
        set => SetValue(ShowRedeemButtonProperty, value);
    }

    public string RedeemText
    {
        get => (string)GetValue(RedeemTextProperty);
        set => SetValue(RedeemTextProperty, value);
    }

    public double Seconds
    {
        get => (double)GetValue(SecondsProperty);
        set => SetValue(SecondsProperty, value);
    }

    public bool ShowTimer
    {
        get => (bool)GetValue(ShowTimerProperty);
        set => SetValue(ShowTimerProperty, value);
    }

    public bool ShowDate
    {
        get => (bool)GetValue(ShowDateProperty);
        set => SetValue(ShowDateProperty, value);
    }

    public ValralioOffer LoyaltyOffer
    {
        get => (ValralioOffer)GetValue(LoyaltyOfferProperty);
        set => SetValue(LoyaltyOfferProperty, value);
    }

    public ValralioAdvert LoyaltyAdvert
    {
        get => (ValralioAdvert)GetValue(LoyaltyAdvertProperty);
        set => SetValue(LoyaltyAdvertProperty, value);
    }

    public double ItemWidth
    {
        get { return (double)GetValue(ItemWidthProperty); }
        set { SetValue(ItemWidthProperty, value); }
    }

    #endregion

    #region Events

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Copies the allocated width on each layout pass, so elements bound to ItemWidth resize
        // with the page.
        ItemWidth = Width;
    }

    protected override void OnDisappearing()
    {
        try
        {
            DeviceDisplay.KeepScreenOn = false;
            // Clears BindingContext, detaching the XAML bindings before the base disappearing
            // logic runs.
            Dispose();
            base.OnDisappearing();
        }
        catch (Exception x)
        {
        }
    }

    public void Dispose()
    {
        try
        {
            BindingContext = null;
        }
        catch (Exception)
        {
        }
    }

    protected override bool OnBackButtonPressed()
    {
        try
        {
            DialogResult = false;
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
            // Returning true marks the back press as handled, so only IMobileNavigation performs
            // the navigation.
            return true;
        }
        catch (Exception x)
        {
            return true;
        }
    }

    private async void TermsAndConditions_Tapped(object sender, TappedEventArgs e)
    {
        var terms = new TermsAndConditions();
        // The popup's text comes from the offer, so LoyaltyOffer must already be set when this tap
        // fires.
        terms.TermsAndConditionsText = LoyaltyOffer.TermsAndConditions;
        await Dispatcher.DispatchAsync(async () =>
        {
            await MopupService.Instance.PushAsync(terms, true);
        });
    }

    #endregion

    #region Methods

    private void StartCounter(int value)
    {
        // The deadline is stored in Settings and each tick recomputes the remaining time from the
        // clock, so Seconds stays correct even if ticks arrive late.
        Settings.TimerExpires = DateTime.Now.AddSeconds(value);

        Seconds = value;
        var totalSeconds = Seconds;
        var counter = 1.0;

        Dispatcher.StartTimer(TimeSpan.FromSeconds(1), () =>
        {
            var n = Settings.TimerExpires - DateTime.Now;

            Seconds = n.TotalSeconds - 1.0;

            // Progress is a 0 to 1 fraction of elapsed ticks; the multiply and divide by 100
            // cancel. For value 900 the first tick raises counter to 2, giving 2 / 900, about
            // 0.0022.
            var progress = (++counter / totalSeconds * 100.0) / 100;

            // Checked before the progress update; returning false stops the timer, and the redeem
            // text shows the expiry as month/day/two-digit year with 12-hour time.
            if (DateTime.Now >= Settings.TimerExpires)
            {
                ShowTimer = false;
                RedeemText = "Offer Expired " + Settings.TimerExpires.ToString("MM/dd/yy hh:mm tt");
                Seconds = 0;
                return false;
            }

            if (Seconds >= 0)
            {
                progressBar.Progress = progress;

                return true;
            }

            // A negative remainder before the deadline is clamped to 0, and the timer keeps
            // running until the expiry check ends it.
            Seconds = 0;
            return true;
        });
    }


    private async void btnRedeem_Clicked(object sender, EventArgs e)
    {
        // Working list of applied coupons; after an offer is added it is written back to
        // Settings.AppliedCoupons.
        var appliedCoupons = Settings.AppliedCoupons;

        if (appliedCoupons == null)
            appliedCoupons = new List<ValralioOffer>();

        if (Settings.AppliedCoupons == null)
            Settings.AppliedCoupons = new List<ValralioOffer>();

        // If this service is null, the reserving branches below are skipped without an error.
        CheetahService valralio = ServiceProvider.GetService<CheetahService>();

        try
        {
            IsBusy = true;

            // The store is needed both for the address confirmation and for the outlet code in the
            // menu lookup; without one, the catch block shows this message.
            var store = ServiceProvider.GetService<OrderViewModel>().CurrentStore;

            if (store == null)
            {
                throw new Exception("No Store Currently Selected.");
            }

            var dialog = ServiceProvider.GetService<IDialog>();

            // Show-and-go offers skip the store confirmation; if the user cancels, only the busy
            // flag is cleared.
            if (LoyaltyOffer.IsShowAndGo)
            {

                if (await dialog.ShowDialog("YOUR COUPON CODE WILL EXPIRE IN 15 MINUTES", "Are you at checkout and ready to redeem?", true, "USE NOW", "CANCEL"))
                {

                    if (valralio != null)
                    {
                        var isReserved = await valralio.RedeemOffer(LoyaltyOffer.Id, LoyaltyOffer.InstanceID);

                        if (isReserved.HasError)
                        {
                            // A failed reservation is thrown into the catch block, which shows it
                            // as an error dialog.
                            throw isReserved.Error;
                        }

                        var blink = await valralio.GetAltImage(LoyaltyOffer);

                        if (blink.HasError)
                        {
                            throw blink.Error;
                        }

                        // The alternate image returned for the redeemed offer replaces the header
                        // image.
                        ImageUrl = blink.Result;

                        LoyaltyOffer.IsActive = isReserved.Result;
                        ShowRedeemButton = false;
                        ShowDate = true;
                        ShowTimer = true;
                        // 900 seconds is the 15 minutes named in the confirmation title.
                        StartCounter(900);
                    }
                }

                IsBusy = false;
                return;
            }

            var message = "If not, please choose your desired location before proceeding";

            message += Environment.NewLine + Environment.NewLine;

            message += "MY CASTLE: " + store.FullAddress;

            var shouldUseNow = await dialog.ShowDialog("Is this the right Castle you wish to order this deal from?", message, true, "USE NOW", "CHOOSE NEW CASTLE");

            // Choosing a new store ends this attempt; GoBackOverRide is set on the location view
            // model before navigating, and the user must tap redeem again afterwards.
            if (!shouldUseNow)
            {
                IsBusy = false;

                var locationPage = ServiceProvider.GetService<LocationViewModel>();

                locationPage.GoBackOverRide = true;
                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.LocationPage, 1);
                return;
            }

            // An offer needs at least a menu code or a promo code; with neither, no path can
            // redeem it.
            if (LoyaltyOffer.MenuCode == 0 && string.IsNullOrEmpty(LoyaltyOffer.PromoCode))
            {
                throw new Exception("Configuration Error: No Menu Item Code or Promotion Code Configured");
            }

            if (!string.IsNullOrEmpty(LoyaltyOffer.PromoCode))
            {
                // A coupon is added only once per offer Id, once the offer is redeemed. If it is
                // already applied, execution falls through to the menu-item path below.
                var isContained = appliedCoupons.Any(q => q.Id == LoyaltyOffer.Id);

                if (!isContained)
                {
                    // Promo-only offer: reserve it, record the coupon, set IsActive and open the
                    // menu. The return also runs when the service is null, so this case never
                    // reaches the menu-item path.
                    if (LoyaltyOffer.MenuCode == 0)
                    {
                        if (valralio != null)
                        {
                            var isReserved = await valralio.RedeemOffer(LoyaltyOffer.Id, LoyaltyOffer.InstanceID);

                            if (isReserved.HasError)
                            {
                                throw isReserved.Error;
                            }

                            appliedCoupons.Add(LoyaltyOffer);
                            Settings.AppliedCoupons = appliedCoupons;

                            LoyaltyOffer.IsActive = isReserved.Result;


                            await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage, 1);
                        }

                        return;
                    }
                }
            }

            // Also reached by a promo-only offer whose coupon is already applied. For example,
            // with PromoCode set, MenuCode 0 and the Id already in the list, this exception is
            // shown.
            if (LoyaltyOffer.MenuCode == 0)
            {
                throw new Exception("No Plu Configured for item");
            }

            // Looks up the item by the offer's menu code at the selected store's outlet; a null
            // result means the item is not sold there.
            var menuItem = await ServiceProvider.GetService<IDataSource>().LoadPlexureMenuItemByPlu(LoyaltyOffer.MenuCode, store.OutletCode);

            if (menuItem.HasError)
            {
                throw menuItem.Error;
            }

            if (menuItem.Result == null)
            {
                throw new Exception("Offer not available at your current selected location");
            }

            var item = menuItem.Result;

            if (item != null && valralio != null)
            {
                var isReserved = await valralio.RedeemOffer(LoyaltyOffer.Id, LoyaltyOffer.InstanceID);

                if (isReserved.HasError)
                {
                    throw isReserved.Error;
                }

                // On the menu-item path a promo code is recorded too, deduplicated by offer Id as
                // above.
                if (!string.IsNullOrEmpty(LoyaltyOffer.PromoCode) && !appliedCoupons.Any(q => q.Id == LoyaltyOffer.Id))
                {
                    appliedCoupons.Add(LoyaltyOffer);
                    Settings.AppliedCoupons = appliedCoupons;
                }

                // The offer travels with the item in a RewardHolder, so the menu view model
                // receives the reward together with the selected item.
                await ServiceProvider.GetService<MenuViewModel>().MenuItemSelectedCmd.ExecuteAsync(new ChangeMenuItemCommand()
                                                {
                                                    MenuItem = item,
                                                    CommandType = MenuItemCommandType.Normal,
                                                    RewardHolder = new RewardHolder()
                                                    {
                                                        Offer = LoyaltyOffer
                                                    }
                                                });
            }

            IsBusy = false;
        }
        catch (Exception ex)
        {
            // The busy flag is cleared before the dialog is awaited, so the page is not left busy
            // while the dialog is open.
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex.Message, false);
        }
    }

    private void canvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
    {
        try
        {
            var width = e.Info.Width;
            var height = e.Info.Height;
            var surface = e.Surface;
            var canvas = surface.Canvas;

            // Clear the canvas (transparent color)
            canvas.Clear(SKColors.Transparent);

            // Translate the origin to the center
            canvas.Translate(width / 2, height / 2);

            // Scaling makes 200 logical units span the canvas width. At 400 px the scale is 2, so
            // the radius-50 circle becomes 100 px and fills half the width.
            canvas.Scale(width / 200f);

            canvas.DrawCircle(0, 0, 50, new SKPaint { Style = SKPaintStyle.Fill, Color = pri });

            var txt = new SKPaint();
            txt.TextSize = 36;
            txt.Color = SKColors.White;
            txt.Typeface = SKTypeface.FromFamilyName("Arial", SKFontStyleWeight.ExtraBlack, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
            // The white extra-black text is drawn at logical offset (-48, 18) from the centre, so
            // the month/day string sits roughly centred in the circle.
            canvas.DrawText(DateTime.Now.Date.ToString("MM/dd"), -48, 18, txt);
        }
        catch(Exception cx)
        {
            Console.WriteLine(cx.Message);
        }
    }

    #endregion

    private void HeaderImage_BindingContextChanged(object sender, EventArgs e)
    {
        var ci = sender as CachedImage;
        if (ci is null)
            return;
        var reward = ci.BindingContext as LoyaltyDetailNewPage;

        if(reward == null || reward.LoyaltyOffer == null)
        {
            // When the image's binding context is not this page type or has no offer yet, its
            // transformations are replaced with a new empty instance.
            ci.Transformations = new();
        }
    }
}
