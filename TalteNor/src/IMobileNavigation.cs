/*
 * Declares the app's navigation contract. It has read-only views of the modal count, the
 * navigation stack and the current page, plus async calls that push pages, show dialogs or modals,
 * go back, go home or to the no-network page, or open a web URI.
 */
namespace TalteNor.Interfaces
{
	using SolleVia.Mobile.Data.Model;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public interface IMobileNavigation
	{
		int ModalStackCount { get; }

		IEnumerable<MobilePage> NavigationStack { get; }

		Page CurrentPage { get; }

		Task<bool> NavigateTo(MobilePage page);

		Task<bool> NavigateToRewardModal(OnlineWebReward reward);

		Task<bool> NavigateToDialog(string title, string message, bool showCanel);

		/// <summary>
		/// This overload also takes the button texts.
		/// </summary>
		Task<bool> NavigateToDialog(string title, string message, bool showCanel, string okText, string cancelText);

		Task<bool> NavigateToMobileNumberModal();

		/// <summary>
		/// Takes the page to open plus an integer count of pages to go back first.
		/// </summary>
		Task<bool> NavigateTo(MobilePage page, int goBackNoOfPagesFirst);

		Task<bool> ShowModal(Page page);

		Task<bool> GoBack();

		Task<bool> GoBack(int numberOfPages);

		Task<bool> GoToMenuOrHome();

		Task<bool> OpenWebPage(Uri uri);

		Task<bool> GoToNoNetWork();

		/// <summary>
		/// Unlike the other navigation calls, this one is synchronous and returns a plain bool.
		/// </summary>
		bool InsertPageBefore(MobilePage page);
	}
}
