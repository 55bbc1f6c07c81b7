/*
 * Shows one selected reward, either an offer or an advert, on a MAUI page and runs its redemption.
 * On appearing, the page reads the rewards view model's selected offer, converts it, and stores
 * the result in LoyaltyOffer or LoyaltyAdvert. The page's own bindable properties feed the XAML
 * because the page is its own binding context. Setting LoyaltyOffer runs CheckStatus, which greys
 * the header image when the offer is not available. The redeem handler either starts a 900-second
 * countdown for show-and-go offers, or confirms the store and then goes to the menu or opens the
 * offer's menu item.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AlohaKit.Animations;
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Layouts;
using TalteNor.Controls;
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

namespace TalteNor.Views;

/// <summary>
/// Base page for this view: tapping outside an input hides the soft keyboard, and layout flows left
/// to right.
/// </summary>
public class MyBasePage : ContentPage
{
    public bool Testing=true;

    public MyBasePage()
    {
        HideSoftInputOnTapped = true;
        FlowDirection = FlowDirection.LeftToRight;
    }
}


public partial class OfferPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Set to false when the hardware back button is pressed, before navigating back.
    /// </summary>
    public bool DialogResult;
    /// <summary>
    /// Fill colour of the date badge circle drawn in canvasView_PaintSurface.
    /// </summary>
    private SKColor pri = new(237, 148, 28);
    private SKColor sec = new(21, 67, 140);

    /// <summary>
    /// Hides the navigation bar, shows only the toolbar's back and menu options, and resolves the
    /// rewards view model that OnAppearing reads SelectedOffer from.
    /// </summary>
    public OfferPage()
    {
        try
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);

            On<iOS>().SetLargeTitleDisplay(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode.Automatic);

            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption=false;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;
            // The XAML binds to this page's own bindable properties, so the page is its own
            // binding context.
            BindingContext = this;

            RewardsViewModel=ServiceProvider.GetService<RewardsViewModel>();
        }
        catch(Exception ex)
        {
                
        }
    }

    RewardsViewModel RewardsViewModel{get;set;}

    public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string),
        typeof(OfferPage), "",
        BindingMode.OneWay);

    public string ImageUrl
    {
        get => (string)GetValue(ImageUrlProperty);
        set => SetValue(ImageUrlProperty, value);
    }

    public static readonly BindableProperty ScreenSizeProperty = BindableProperty.Create(nameof(ScreenSize), typeof(ScreenSize),
        typeof(OfferPage), null,
        BindingMode.OneWay);

    public ScreenSize ScreenSize
    {
        get => (ScreenSize)GetValue(ScreenSizeProperty);
        set => SetValue(ScreenSizeProperty, value);
    }

    public static readonly BindableProperty IsOfferAvailableProperty = BindableProperty.Create(nameof(IsOfferAvailable), typeof(bool), typeof(OfferPage),
        false,
        BindingMode.OneWay);

    public bool IsOfferAvailable
    {
        get => (bool)GetValue(IsOfferAvailableProperty);
        set => SetValue(IsOfferAvailableProperty, value);
    }
        
    public static readonly BindableProperty ShowRedeemButtonProperty = BindableProperty.Create(nameof(ShowRedeemButton), typeof(bool), typeof(OfferPage), true,BindingMode.OneWay);

    public bool ShowRedeemButton
    {
        get => (bool)GetValue(ShowRedeemButtonProperty);
        set => SetValue(ShowRedeemButtonProperty, value);
    }

    public static readonly BindableProperty RedeemTextProperty = BindableProperty.Create(nameof(RedeemText), typeof(string), typeof(OfferPage), "Redeem Within",BindingMode.OneWay);

    public string RedeemText
    {
        get => (string)GetValue(RedeemTextProperty);
        set => SetValue(RedeemTextProperty, value);
    }

    public static readonly BindableProperty SecondsProperty = BindableProperty.Create(nameof(Seconds), typeof(double), typeof(OfferPage),
        null, BindingMode.OneWay);

    public double Seconds
    {
        get => (double)GetValue(SecondsProperty);
        set => SetValue(SecondsProperty, value);
    }

    public static readonly BindableProperty ShowTimerProperty = BindableProperty.Create(nameof(ShowTimer), typeof(bool), typeof(OfferPage), false,BindingMode.OneWay);

    public bool ShowTimer
    {
        get => (bool)GetValue(ShowTimerProperty);
        set => SetValue(ShowTimerProperty, value);
    }

    public static readonly BindableProperty ShowDateProperty = BindableProperty.Create(nameof(ShowDate), typeof(bool), typeof(OfferPage), false,BindingMode.OneWay);

    public bool ShowDate
    {
        get => (bool)GetValue(ShowDateProperty);
        set => SetValue(ShowDateProperty, value);
    }

    public static readonly BindableProperty LoyaltyOfferProperty = BindableProperty.Create(
        nameof(LoyaltyOffer),typeof(ValralioOffer),typeof(OfferPage),null,
        BindingMode.OneWay,propertyChanged:ItemsPropertyChanged);

    public ValralioOffer LoyaltyOffer
    {
        get => (ValralioOffer)GetValue(LoyaltyOfferProperty);
        set => SetValue(LoyaltyOfferProperty, value);
    }

    /// <summary>
    /// Runs CheckStatus only for a non-null OfferPage and a non-null new value. Setting
    /// LoyaltyOffer to null, as OnAppearing does first, returns early, so the branch in CheckStatus
    /// that clears the image transformations is not reached through this callback.
    /// </summary>
    private static void ItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            var c = bindable as OfferPage;
            if (c is null) return;
            if (newValue == null) return;


            if ((ValralioOffer)newValue is not null)
            {
                    c.CheckStatus();
            }
        }
        catch (Exception ex)
        {

        }
    }

    public static readonly BindableProperty LoyaltyAdvertProperty = BindableProperty.Create(
        nameof(LoyaltyAdvert), typeof(ValralioAdvert), typeof(OfferPage), null,
        BindingMode.OneWay);

    public ValralioAdvert LoyaltyAdvert
    {
        get => (ValralioAdvert)GetValue(LoyaltyAdvertProperty);
        set => SetValue(LoyaltyAdvertProperty, value);
    }

    public static readonly BindableProperty ItemWidthProperty = BindableProperty.Create(
       nameof(ItemWidth), typeof(double), typeof(OfferPage), null,
       BindingMode.OneWay);

    public double ItemWidth
    {
        get => (double)GetValue(ItemWidthProperty);
        set => SetValue(ItemWidthProperty, value);
    }

    /// <summary>
    /// Copies the allocated page width into ItemWidth for bindings. MAUI can report a non-positive
    /// width before layout, and such values are ignored so ItemWidth keeps its last real width.
    /// </summary>
    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        if(width>0)
        {
            ItemWidth=width;
        }
        
    }

    /// <summary>
    /// Waits half a second, converts the view model's selected offer, and sets exactly one of
    /// LoyaltyOffer or LoyaltyAdvert according to the runtime type of the converted item. ImageUrl
    /// then comes from whichever one is set.
    /// </summary>
    protected override async void OnAppearing()
    {

        try
        {
            await Task.Delay(500);
            var item = LoyaltyFunctions.ConvertOfferToValralio(RewardsViewModel.SelectedOffer);
            // Both are cleared first so an item from an earlier visit does not stay set when the
            // page reappears with the other kind of item.
            LoyaltyOffer=null;
            LoyaltyAdvert=null;
            if(item is ValralioOffer)
            {
                LoyaltyOffer=item as ValralioOffer;

            }
            if(item is ValralioAdvert)
            {
                LoyaltyAdvert=item as ValralioAdvert;
            }
            // LoyaltyOffer is passed even when the item was an advert, in which case it is null
            // here.
            IsOfferAvailable = LoyaltyFunctions.IsOfferAvailable(LoyaltyOffer)==LoyaltyStatus.Available;
            if(LoyaltyOffer!=null)
                ImageUrl=LoyaltyOffer.ImageUrl;

            if(LoyaltyAdvert!=null)
                ImageUrl=LoyaltyAdvert.ImageUrl;
            
            // OnDisappearing calls Dispose, which clears the binding context, so it is restored
            // here each time the page is shown again.
            this.BindingContext=this;
            
            ScreenSize=AppFunctions.GetScreenSize();

            base.OnAppearing();
        }
        catch (Exception ex)
        {
            
        }
        
    }

    /// <summary>
    /// Turns off keep-screen-on and drops the binding context through Dispose. OnAppearing sets the
    /// context again, so the page can be reused after this.
    /// </summary>
    protected override void OnDisappearing()
    {
        try
        {

            DeviceDisplay.KeepScreenOn = false;
            Dispose();
            base.OnDisappearing();
        }
        catch (Exception ex)
        {

        }
        
    }

    /// <summary>
    /// Only detaches the binding context; no other resources are released here.
    /// </summary>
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
    /// Returning true tells MAUI the back press is handled, so navigation goes through
    /// IMobileNavigation.GoBack instead of the default pop. It also returns true when that call
    /// throws.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            DialogResult = false;
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
            return true;
        }
        catch (Exception ex)
        {
            return true;

        }

    }

    /// <summary>
    /// Opens a popup with the current offer's terms text, pushed through Mopups on the page's
    /// dispatcher. It reads LoyaltyOffer directly, so an offer must be loaded.
    /// </summary>
    private async void TermsAndConditions_Tapped(object sender, TappedEventArgs e)
    {
        var page = new TermsAndConditions();

        page.TermsAndConditionsText=LoyaltyOffer.TermsAndConditions;

        await Dispatcher.DispatchAsync(async () =>
        {
            await Mopups.Services.MopupService.Instance.PushAsync(page, true);
        });
    }

    /// <summary>
    /// Stores the expiry time in Settings.TimerExpires and ticks once a second. Each tick derives
    /// Seconds from the remaining wall-clock time rather than from the tick count. The progress
    /// fraction comes from the tick count: with 900, the first tick uses counter 2, giving 2 / 900
    /// ≈ 0.0022, and it nears 1 after about 900 ticks.
    /// </summary>
    private void StartCounter(int value)
    {
        Settings.TimerExpires = DateTime.Now.AddSeconds(value);
        Seconds = value;

        double totalSeconds=Seconds;

        double counter=1;

        Dispatcher.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
        {
            
            var timerSpan = Settings.TimerExpires - DateTime.Now;

            Seconds = (timerSpan.TotalSeconds-1);

            // Multiplying by 100 and then dividing by 100 cancels out, so this is simply counter /
            // totalSeconds.
            var progress = (++counter / totalSeconds * 100d)/100;

            // Once the expiry time has passed, the timer is hidden, RedeemText shows the expiry
            // time, and returning false stops the timer.
            if (DateTime.Now >= Settings.TimerExpires)
            {
                ShowTimer = false;
                this.RedeemText="Offer Expired "+Settings.TimerExpires.ToString("MM/dd/yy hh:mm tt");
                Seconds = 0;
                return false;
            }
            else
            {
                // A negative remaining value is clamped to 0 while the timer keeps running until
                // the expiry check above stops it.
                if (Seconds >= 0)
                {
                    {
                        progressBar.Progress =progress;    
                    }
                    return true;
                }
                else
                {
                    Seconds = 0;
                    return true;
                }
            }
        });
    }

    /// <summary>
    /// Redeems the current offer along one of two paths. On the show-and-go path, the offer is
    /// redeemed after a confirmation dialog. Otherwise the user confirms the store, and then the
    /// offer is redeemed and the user goes to the menu (promo only), or the offer's menu item is
    /// loaded and opened with the reward attached. Any thrown error, including errors carried in
    /// service results, ends in an error dialog.
    /// </summary>
    private async void btnRedeem_Clicked(object sender, EventArgs e)
    {
        // When Settings.AppliedCoupons is null, this local list and the one stored on the next
        // lines are separate lists. The updated local list is therefore assigned back to Settings
        // after each addition.
        var appliedCoupons = Settings.AppliedCoupons ?? new List<ValralioOffer>();

        if(Settings.AppliedCoupons ==null)
        {
            Settings.AppliedCoupons = new List<ValralioOffer>();
        }
        // If this service does not resolve, each redemption step below is skipped rather than
        // throwing.
        var valralio = ServiceProvider.GetService<CheetahService>();
        try
        {
            IsBusy = true;
            var store = ServiceProvider.GetService<OrderViewModel>().CurrentStore;

            // With no selected store, the exception message is shown by the catch block's error
            // dialog.
            if (store == null) throw new Exception("No Store Currently Selected.");

            var dialog = ServiceProvider.GetService<IDialog>();

            // Show-and-go offers return from this branch whether or not the user confirms, so they
            // never reach the menu item code below. On confirmation, the offer is redeemed, the
            // image becomes the alternate image, and a 900-second countdown starts.
            if(LoyaltyOffer.IsShowAndGo)
            {
                if(await dialog.ShowDialog($"YOUR COUPON CODE WILL EXPIRE IN 15 MINUTES", $"Are you at checkout and ready to redeem?",true,"USE NOW","CANCEL") && valralio != null)
                {
                    var redeemResult = await valralio.RedeemOffer(LoyaltyOffer.Id,LoyaltyOffer.InstanceID);
                    if (redeemResult.HasError) throw redeemResult.Error;
                    var redeemImage=await valralio.GetAltImage(this.LoyaltyOffer);
                    if (redeemImage.HasError) throw redeemImage.Error;
                    this.ImageUrl=redeemImage.Result;
                    // The offer's active flag is taken from the redeem result.
                    LoyaltyOffer.IsActive=redeemResult.Result;
                    ShowRedeemButton=false;
                    ShowDate=true;
                    ShowTimer=true;
                    StartCounter(900);
                }
                IsBusy=false;
                return;


            }
            else
            {
                
                var message = $"If not, please choose your desired location before proceeding";
                message += Environment.NewLine+Environment.NewLine;
                message += "MY CASTLE: "+store.FullAddress;

                // Choosing the other button sets GoBackOverRide on the location view model and
                // opens the location page without redeeming the offer.
                if(!await dialog.ShowDialog("Is this the right Castle you wish to order this deal from?", message,true,"USE NOW","CHOOSE NEW CASTLE"))
                {
                    this.IsBusy=false;
                    ServiceProvider.GetService<LocationViewModel>().GoBackOverRide=true;
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.LocationPage,1);
                    return;
                }
            }
            

            // An offer needs a menu code, a promo code, or both; with neither, the error dialog
            // shows this message.
            if(LoyaltyOffer.MenuCode==0 && string.IsNullOrEmpty(LoyaltyOffer.PromoCode))throw new Exception("Configuration Error: No Menu Item Code or Promotion Code Configured");

            // A promo offer is added to the applied coupons only once per Id, after it is redeemed.
            // A promo-only offer (MenuCode 0) is redeemed and the user goes to the menu. An offer
            // that also has a menu code falls through so its item is added as well.
            if(!string.IsNullOrEmpty(LoyaltyOffer.PromoCode) && !appliedCoupons.Any(q=>q.Id==LoyaltyOffer.Id))
            {
                if(LoyaltyOffer.MenuCode==0)
                {
                    if (valralio != null)
                    {
                        var redeemResult = await valralio.RedeemOffer(LoyaltyOffer.Id,LoyaltyOffer.InstanceID);
                        if (redeemResult.HasError) throw redeemResult.Error;
                        appliedCoupons.Add(LoyaltyOffer);
                        Settings.AppliedCoupons=appliedCoupons;
                        this.LoyaltyOffer.IsActive=redeemResult.Result;
                        IsBusy = false;
                        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage, 1);
                    }
                    // Returns even when the service is missing, so nothing is redeemed and no
                    // navigation happens.
                    return;
                }
            }
                
            // Reached with MenuCode 0 only when the promo is already in the applied coupons.
            // Example: MenuCode 0, PromoCode set, Id already applied skips the block above and
            // throws here.
            if(LoyaltyOffer.MenuCode==0)throw new Exception("No Plu Configured for item");

            var dataSource = ServiceProvider.GetService<IDataSource>();

            // Looks up the offer's menu item by PLU for the selected store's outlet code. A null
            // result means the item is not offered at that store.
            var loadMenuItem =await dataSource.LoadPlexureMenuItemByPlu(LoyaltyOffer.MenuCode, store.OutletCode);

            if (loadMenuItem.HasError) throw loadMenuItem.Error;

            if(loadMenuItem.Result==null)throw new Exception("Offer not available at your current selected location");

            var mi = loadMenuItem.Result;

            if (mi != null)
            {
                if (valralio != null)
                {
                    var redeemResult = await valralio.RedeemOffer(LoyaltyOffer.Id,LoyaltyOffer.InstanceID);
                    if (redeemResult.HasError) throw redeemResult.Error;
                    // Re-checks for duplicates, so an offer whose promo was already applied is not
                    // added twice, while its item is still redeemed and opened.
                    if(!string.IsNullOrEmpty(LoyaltyOffer.PromoCode) && !appliedCoupons.Any(q=>q.Id==LoyaltyOffer.Id))
                    {
                        appliedCoupons.Add(LoyaltyOffer);
                        Settings.AppliedCoupons=appliedCoupons;
                    }
                    IsBusy = false;
                    // The offer travels with the selected menu item inside RewardHolder.
                    await ServiceProvider.GetService<MenuViewModel>().MenuItemSelectedCmd.ExecuteAsync(new ChangeMenuItemCommand
                    {
                        MenuItem = mi,
                        CommandType = MenuItemCommandType.Normal, RewardHolder = new RewardHolder{Offer=LoyaltyOffer}
                        
                    });
                }
            }

            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;

            await ServiceProvider.GetService<IDialog>().ShowDialog($"Error", ex.Message, false);
        }
        finally
        {
            // Runs after every path, including the early returns, so the busy state is always
            // cleared.
            IsBusy = false;
        }

    }

    /// <summary>
    /// Draws a date badge: the origin moves to the canvas centre and 200 units span the width. For
    /// example, a 400-pixel-wide canvas gets scale 2, so the circle at (24, 106) with radius 50 is
    /// centred at (248, h/2 + 212) pixels with radius 100.
    /// </summary>
    private void canvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
    {
        try
        {
            var info = e.Info;
            var w = info.Width;
            var h = info.Height;

            SKCanvas canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);
            canvas.Translate(w / 2, h / 2);
            canvas.Scale(w / 200f);

            canvas.DrawCircle(24, 106, 50, new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = pri
            });




            SKPaint textPaint = new()
            {
                TextSize = 36,
                Color = SKColors.White,
                Typeface = SKTypeface.FromFamilyName("Arial", SKFontStyleWeight.ExtraBlack, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright)
            };

            // Draws today's date as month/day in white over the circle.
            canvas.DrawText(DateTime.Now.Date.ToString("MM/dd"), -24, 120, textPaint);


        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Applies a grayscale transformation to the header image when the loaded offer's status is
    /// anything other than Available. An available offer leaves the current transformations as they
    /// are, and only a null offer resets them to an empty list. Exceptions are rethrown to the
    /// caller.
    /// </summary>
    private void CheckStatus()
    {
        try
        {
            if (LoyaltyOffer!=null)
            {

                if (LoyaltyFunctions.IsOfferAvailable(LoyaltyOffer) != LoyaltyStatus.Available)
                {
                    HeaderImage.Transformations = new List<ITransformation>
                {
                    new GrayscaleTransformation()
                };
                }
            }
            else
            {
                HeaderImage.Transformations=new List<ITransformation>();
            }
            
            
        }
        catch (Exception ex)
        {
            throw;
        }
    }


    /// <summary>
    /// Opens the advert's URL through IMobileNavigation when an advert is loaded and the URL is not
    /// empty. Taps on an offer do nothing.
    /// </summary>
    private async void Image_Tapped(object sender, TappedEventArgs e)
    {
        if(LoyaltyAdvert!=null)
        {
            if(!string.IsNullOrEmpty(LoyaltyAdvert.AdvertUrl))
            {
                await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri(LoyaltyAdvert.AdvertUrl));
            }
                
        }
    }

    private void btnRedeem2_Clicked(object sender, EventArgs e)
    {

    }
}
