/*
 * Lists the pages of the mobile app as enum values, so a page can be named by value rather than by
 * its type.
 */
namespace TalteNor.Interfaces
{
    public enum MobilePage
    {
        /// <summary>
        /// NONE is the first member and so has the value 0, which is also what an unset MobilePage
        /// field holds.
        /// </summary>
        NONE,
        BaseItemPage,
        CheckoutPage,
        CheckoutPaymentPage,
        ComboPage,
        ComboSelectionPage,
        FavPage,
        ForgotPasswordPage,
        HistoryPage,
        HomePage,
        LocationPage,
        LoginPage,
        MenuItemPage,
        MenuPage,
        ProductPage,
        ReceiptPage,
        SalesItemPage,
        SignInPage,
        SplashScreen,
        PackageCustomizePage,
        WebPayment,
        AccountPage,
        RewardPage,
        LoyaltySignUpPage,
        LoyaltyPage,
        LoyaltyDetailPage,
        Debug,
        PhoneNumberPage,
        WebPage,
        DeliveryAddressPage,
        DeliveryTimeSelectionPage,
        DeliveryAddressMaintenacePage,
        LoyaltyFAQPage,
        RewardAllQuestsPage,
        RewardAllOffersPage,
        RewardAllRewardsPage,
        QuestPage,
        RewardRewardPage,
        RewardOfferPage
    }
}
