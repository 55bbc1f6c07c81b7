namespace TalteNor
{
	using SolleVia.Mobile.Data.Model;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Xamarin.Forms;

	/// <summary>
	/// NONE is zero, so a default or unset MobilePage value means no page rather than BaseItemPage.
	/// </summary>
	public enum MobilePage
	{
		NONE = 0,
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
		DeliveryAddressMaintenacePage

	}

	public interface IMobileNavigation
	{
		int ModalStackCount { get; }

		/// <summary>
		/// Pages are listed as MobilePage values, so pages shown through ShowModal are not named
		/// here.
		/// </summary>
		IEnumerable<MobilePage> NavigationStack { get; }

		Page CurrentPage { get; }

		Task<bool> NavigateTo(MobilePage page);

		Task<bool> NavigateToRewardModal(OnlineWebReward reward);

		/// <summary>
		/// When showCanel is false the dialog offers only one button.
		/// </summary>
		Task<bool> NavigateToDialog(string title, string message, bool showCanel);

		Task<bool> NavigateToDialog(string title, string message, bool showCanel, string okText, string cancelText);

		Task<bool> NavigateToMobileNumberModal();

		/// <summary>
		/// goBackNoOfPagesFirst pops that many pages before pushing the target, all in one
		/// awaitable call.
		/// </summary>
		Task<bool> NavigateTo(MobilePage page, int goBackNoOfPagesFirst);

		Task<bool> ShowModal(Page page);

		Task<bool> GoBack();

		Task<bool> GoBack(int numberOfPages);

		Task<bool> RemovePage(MobilePage page);

		Task<bool> RemovePage(Page page);

		Task<bool> GoToRoot();

		Task<bool> GoToMenuOrHome();

		Task<bool> OpenWebPage(Uri uri);

		Task<bool> GoToNoNetWork();

		/// <summary>
		/// The only synchronous navigation member; it returns a plain bool rather than a Task.
		/// </summary>
		bool InsertPageBefore(MobilePage page);
	}
}
