/*
 * Code-behind for a page that shows the currently selected loyalty item, either an offer or an
 * advert, through bindable properties that its XAML binds to. Each time the page appears,
 * OnAppearing keeps the display awake, makes the page its own binding context, waits half a
 * second, then reads the current item from the shared OrderViewModel. From that item it fills the
 * offer or advert, offer availability, image URL and screen size, and finally calls the base
 * handler.
 */
using AlohaKit.Animations.Animations;
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Mvvm.Input;
using TalteNor.Controls;
using TalteNor.Helpers;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data.Model;
using Application = Microsoft.Maui.Controls.Application;
using SwipeDirection = AlohaKit.Animations.SwipeDirection;

namespace TalteNor.Views;

public partial class LoyaltyDetailNewPage : MyBasePage
{
    #region Properties
    public static readonly BindableProperty ImageUrlProperty =
        BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(LoyaltyDetailNewPage), string.Empty);
    
    public static readonly BindableProperty ScreenSizeProperty =
        BindableProperty.Create(nameof(ScreenSize), typeof(ScreenSize), typeof(LoyaltyDetailNewPage));

    public static readonly BindableProperty IsOfferAvailableProperty =
        BindableProperty.Create(nameof(IsOfferAvailable), typeof(bool), typeof(LoyaltyDetailNewPage), false);

    public static readonly BindableProperty ShowRedeemButtonProperty =
        BindableProperty.Create(nameof(ShowRedeemButton), typeof(bool), typeof(LoyaltyDetailNewPage), true);

    public static readonly BindableProperty RedeemTextProperty =
        BindableProperty.Create(nameof(RedeemText), typeof(string), typeof(LoyaltyDetailNewPage), "Redeem Within");

    public static readonly BindableProperty SecondsProperty = 
        BindableProperty.Create(nameof(Seconds), typeof(double), typeof(LoyaltyDetailNewPage));

    public static readonly BindableProperty ShowTimerProperty = 
        BindableProperty.Create(nameof(ShowTimer), typeof(bool), typeof(LoyaltyDetailNewPage), false);

    public static readonly BindableProperty ShowDateProperty = 
        BindableProperty.Create(nameof(ShowDate), typeof(bool), typeof(LoyaltyDetailNewPage), false);

    public static readonly BindableProperty LoyaltyOfferProperty = 
        BindableProperty.Create(nameof(LoyaltyOffer), typeof(ValralioOffer), typeof(LoyaltyDetailNewPage));

    public static readonly BindableProperty LoyaltyAdvertProperty = 
        BindableProperty.Create(nameof(LoyaltyAdvert), typeof(ValralioAdvert), typeof(LoyaltyDetailNewPage));

    public static readonly BindableProperty ItemWidthProperty =
        BindableProperty.Create(nameof(ItemWidth), typeof(double), typeof(LoyaltyDetailNewPage));
    #endregion
    
    /// <summary>
    /// Because this is async void, an exception cannot reach the caller, so the empty catch ends
    /// the method quietly and keeps any properties already assigned.
    /// </summary>
    protected override async void OnAppearing() 
    {
        try
        {
            DeviceDisplay.KeepScreenOn = true;
            BindingContext = this;

            // Until this delay ends, bindings show the property defaults, such as an empty
            // ImageUrl and false IsOfferAvailable.
            await Task.Delay(500);

            CurrentValralioItem currentItem = ServiceProvider.GetService<OrderViewModel>().CurrentValralioOffer;
            // A null current item, a type other than Offer, or an Item of a different class all
            // leave this null; since ValralioType holds one value, at most one of offer and advert
            // is set.
            LoyaltyOffer = currentItem is { ValralioType: ValralioItem.Offer } ? currentItem.Item as ValralioOffer : null;
            LoyaltyAdvert = currentItem is { ValralioType: ValralioItem.Advert } ? currentItem.Item as ValralioAdvert : null;

            // True only when the status returned for the offer equals Available.
            IsOfferAvailable = LoyaltyFunctions.IsOfferAvailable(LoyaltyOffer) == LoyaltyStatus.Available;

            if (LoyaltyOffer != null)
            {
                ImageUrl = LoyaltyOffer.ImageUrl;                
            }

            // When neither item is set, ImageUrl keeps its previous value, which is the
            // empty-string default on first appearance.
            if (LoyaltyAdvert != null)
            {
                ImageUrl = LoyaltyAdvert.ImageUrl;
            }
            
            ScreenSize = AppFunctions.GetScreenSize();

            // Runs last and is skipped entirely if any earlier step throws.
            base.OnAppearing();
        }
        catch (Exception)
        {
        }
    }
}
