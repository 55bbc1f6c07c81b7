/*
 * Wraps a MAUI INavigation with a parallel list of MobilePage values that records the logical page
 * history, so pages can be rebuilt from enum values when moving forward or back. NavigateTo and
 * GoBack mostly swap the visible page in place: they insert a freshly built page under the top one
 * and then pop, so the platform stack stays shallow while the list grows or shrinks. GetNewPage
 * turns each enum value into a new Page instance. Modal dialogs are pushed and then awaited
 * through the page's PageClosedTask, and the call returns the page's DialogResult. Exceptions are
 * caught and turned into false, and several methods also report the error through IDialog.
 */
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using TalteNor.Views;
using CommunityToolkit.Maui.Extensions;

using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TalteNor.Services
{
  public class NavigationService : IMobileNavigation
  {
    /// <summary>
    /// Taken from the NavigationPage passed to the constructor; every push, pop and insert in this
    /// class goes through it.
    /// </summary>
    private readonly INavigation _navigation;

    public object NavigationPage { get; set; }

    /// <summary>
    /// Logical history, whose last entry is the current page. Because pages are swapped in place,
    /// the platform stack does not mirror this list, and GoBack reads the entry before the last one
    /// to decide which page to rebuild.
    /// </summary>
    private readonly List<MobilePage> _mobileNavigationStack = new List<MobilePage>();

    public NavigationService(NavigationPage navigationPage)
    {
      NavigationPage = navigationPage;
      _navigation = navigationPage.Navigation;
    }

    
    public IEnumerable<MobilePage> NavigationStack => _mobileNavigationStack;

    public int ModalStackCount => _navigation.ModalStack.Count;

    /// <summary>
    /// The topmost modal when any modal is open, otherwise the top of the regular stack; null when
    /// that stack is empty.
    /// </summary>
    public Page CurrentPage
    {
      get
      {
        if (_navigation.ModalStack.Count > 0)
          return _navigation.ModalStack.LastOrDefault();

        return _navigation.NavigationStack.LastOrDefault();
      }
    }

    /// <summary>
    /// Returns default(MobilePage) when the history list is empty.
    /// </summary>
    private MobilePage CurrentMobilePage
    {
      get
      {
        return _mobileNavigationStack.LastOrDefault();
      }
    }

    /// <summary>
    /// Navigates without dropping any history entries first.
    /// </summary>
    public async Task<bool> NavigateTo(MobilePage page)
    {
      return await NavigateTo(page, 0);

    }

    /// <summary>
    /// Pushes the phone number page modally and waits until the page completes PageClosedTask. Any
    /// exception gives false.
    /// </summary>
    public async Task<bool> NavigateToMobileNumberModal()
    {

      try
      {
        var phonenumberPage = new PhoneNumberPage();
        await _navigation.PushModalAsync(phonenumberPage);

        await phonenumberPage.PageClosedTask;

        return phonenumberPage.DialogResult;

      }
      catch (Exception ex)
      {
        return false;
      }
    }

    /// <summary>
    /// The reward is assigned before the push, so the page has it when it appears.
    /// </summary>
    public async Task<bool> NavigateToRewardModal(OnlineWebReward reward)
    {

      try
      {
        var rewardPage = new RewardPage() { Reward = reward };
        await _navigation.PushModalAsync(rewardPage);

        await rewardPage.PageClosedTask;

        return rewardPage.DialogResult;

      }
      catch (Exception ex)
      {
        return false;
      }
    }

    /// <summary>
    /// goBackNoOfPagesFirst drops that many history entries before the new page is added, so the
    /// new page replaces them in the history. For example, [Home, Menu, Product] with
    /// NavigateTo(Checkout, 1) becomes [Home, Menu, Checkout], and a later GoBack rebuilds Menu.
    /// </summary>
    public async Task<bool> NavigateTo(MobilePage page, int goBackNoOfPagesFirst)
    {
      Page newPage = null;

      try
      {

        // This check runs before any trimming: asking for the current page only clears IsPresented
        // and returns true.
        if (page == CurrentMobilePage)
        {
          App.RootPage.IsPresented = false;
          return true;
        }

        // Removing more entries than the list holds throws, and the exception is handled by the
        // catch below.
        for (int i = 0; i < goBackNoOfPagesFirst; i++)
        {
          _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
        }

        // The splash screen is pushed on top rather than swapped in, and its history entry is
        // added unconditionally.
        if (page == MobilePage.SplashScreen)
        {
          await App.Current.Dispatcher.DispatchAsync(async () =>
          {

            await _navigation.PushAsync(GetNewPage(page), false);
            _mobileNavigationStack.Add(page);
          });
        }
        else
        {
          var lastPage = _navigation.NavigationStack.LastOrDefault();

          // Swaps the page in place. The new page goes beneath the current top page, which is
          // popped 200 ms later, so the stack depth does not change.
          if (lastPage.GetType() != typeof(SplashScreen))
          {
            newPage = GetNewPage(page);

            await App.Current.Dispatcher.DispatchAsync(async () =>
            {
              _navigation.InsertPageBefore(newPage, lastPage);
              // This avoids adding the same page twice in a row after trimming. For example,
              // [Menu, Home] with NavigateTo(Menu, 1) is trimmed to [Menu], and nothing more is
              // added.
              if (CurrentMobilePage != page)
                _mobileNavigationStack.Add(page);
              await Task.Delay(200);
              await _navigation.PopAsync(false);

            });

            // The replaced page is disposed after the dispatched pop has been awaited.
            if (lastPage is IDisposable page1)
              page1.Dispose();
          }
          else
          {
            // Above the splash screen, the new page is pushed instead of swapped, so the splash
            // screen stays beneath it on the platform stack.
            newPage = GetNewPage(page);

            await Task.Delay(200);
            await App.Current.Dispatcher.DispatchAsync(async () =>
            {

              await _navigation.PushAsync(newPage, false);

            });

            if (lastPage is IDisposable page1)
              page1.Dispose();

            // The history is updated here after the dispatched push, outside the dispatcher
            // callback.
            if (CurrentMobilePage != page)
              _mobileNavigationStack.Add(page);
          }

        }

        App.RootPage.IsPresented = false;
        return true;
      }
      catch (Exception ex)
      {
        await ServiceProvider.GetService<IDialog>().ShowDialog("Navigation Error", ex, false);

        // A page that was built but never shown is disposed so that it does not outlive the failed
        // navigation.
        if (newPage != null)
        {
          if (newPage is IDisposable page1)
          {
            page1.Dispose();
            await Task.Delay(200);
          }
        }

        return false;
      }

    }

    /// <summary>
    /// Pushes the given page modally without awaiting its closing and leaves the history list
    /// unchanged.
    /// </summary>
    public async Task<bool> ShowModal(Page page)
    {
      try
      {
        App.RootPage.IsPresented = false;

        await App.Current.Dispatcher.DispatchAsync(async () =>
        {

          await _navigation.PushModalAsync(page, false);

        });

        return true;
      }
      catch (Exception ex)
      {
        await ServiceProvider.GetService<IDialog>().ShowDialog("ShowModal Error", ex, false);
        return false;
      }
    }
    /// <summary>
    /// An open modal takes priority: only the top modal is popped and the history is left alone.
    /// Otherwise the previous history entry is rebuilt under the current page and the current page
    /// is popped. For example, [Home, Menu, Product] becomes [Home, Menu] with a new MenuPage
    /// shown. With one entry or none, nothing moves and the method still returns true.
    /// </summary>
    public async Task<bool> GoBack()
    {
      try
      {
        if (_navigation.ModalStack.Count > 0)
        {
          await App.Current.Dispatcher.DispatchAsync(async () =>
          {

            await _navigation.PopModalAsync(false);

          });
          return true;

        }

        if (_mobileNavigationStack.Count > 1)
        {

          await App.Current.Dispatcher.DispatchAsync(async () =>
          {
            var newGoToPage = _mobileNavigationStack[_mobileNavigationStack.Count - 2];
            // The page is captured before the pop so the page being left can be disposed
            // afterwards.
            var currentPage = CurrentPage as IDisposable;

            _navigation.InsertPageBefore(GetNewPage(newGoToPage), _navigation.NavigationStack.LastOrDefault());
            _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
            await Task.Delay(200);
            await _navigation.PopAsync(false);
            currentPage?.Dispose();



          });
        }

        return true;
      }
      catch (Exception ex)
      {
        await ServiceProvider.GetService<IDialog>().ShowDialog("Navigation Error", ex, false);

        // On failure the method falls back to a fresh home page navigation and returns that
        // result.
        return await NavigateTo(MobilePage.HomePage);
      }
    }

    /// <summary>
    /// Removes numberOfPages - 1 entries and lets GoBack perform the last step. For example, [Home,
    /// Menu, Product, Checkout] with GoBack(3) is trimmed to [Home, Menu], and GoBack then shows
    /// Home. A value of zero or less removes nothing. If a modal is open, the entries are still
    /// removed, but GoBack only closes the modal.
    /// </summary>
    public async Task<bool> GoBack(int numberOfPages)
    {
      try
      {
        if (numberOfPages > 0)
        {
          for (int i = 0; i < numberOfPages - 1; i++)
          {
            _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);

          }
        }

        return await GoBack();
      }
      catch (Exception ex)
      {
        await ServiceProvider.GetService<IDialog>().ShowDialog("Navigation Error", ex, false);
        return false;
      }
    }

    /// <summary>
    /// Prefers the first MenuPage entry unless the menu is already current, and otherwise uses the
    /// first HomePage entry. The loops remove the entries between the target and the current page,
    /// which stays last so that GoBack rebuilds the target. For example, [Home, Menu, Product,
    /// Checkout] becomes [Home, Menu, Checkout], and GoBack then shows Menu. The method returns
    /// false when neither page is in the history.
    /// </summary>
    public async Task<bool> GoToMenuOrHome()
    {
      try
      {
        if (CurrentMobilePage == MobilePage.HomePage)
          return true;

        int menuIndex = _mobileNavigationStack.FindIndex(q => q == MobilePage.MenuPage);
        int homeIndex = _mobileNavigationStack.FindIndex(q => q == MobilePage.HomePage);

        if (menuIndex != -1 && CurrentMobilePage != MobilePage.MenuPage)
        {
          for (int i = _mobileNavigationStack.Count - 2; i > menuIndex; i--)
          {
            _mobileNavigationStack.RemoveAt(i);

          }

          await GoBack();
          return true;
        }
        else if (homeIndex != -1)
        {
          for (int i = _mobileNavigationStack.Count - 2; i > homeIndex; i--)
          {
            _mobileNavigationStack.RemoveAt(i);

          }

          await GoBack();

          return true;
        }





        return false;
      }
      catch
      {
        return false;
      }

    }

    public async Task<bool> OpenWebPage(Uri uri)
    {
      try
      {
        // The web page is shown modally and the history list is not touched.
        App.RootPage.IsPresented = false;
        await _navigation.PushModalAsync(new WebPage(uri), false);

        return true;
      }
      catch
      {
        return false;
      }
    }

    public async Task<bool> GoToNoNetWork()
    {
      try
      {
        // Only the topmost modal is closed; any modals below it stay open.
        if (_navigation.ModalStack.Count > 0)
        {
          await _navigation.PopModalAsync(false);
        }

        // Swaps the current page for a new splash screen in the same way as NavigateTo.
        _navigation.InsertPageBefore(GetNewPage(MobilePage.SplashScreen), _navigation.NavigationStack.LastOrDefault());
        await _navigation.PopAsync(false);
        // The splash screen takes the place of the page it replaced in the history.
        if (_mobileNavigationStack.Count > 0) _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
        _mobileNavigationStack.Add(MobilePage.SplashScreen);
        return true;
      }
      catch (Exception ex)
      {

        return false;
      }
  
      
    }

    /// <summary>
    /// Places a page under the visible one without showing it. The history gets a matching entry
    /// just before the last one, so the next GoBack rebuilds it. For example, [Home, Checkout]
    /// becomes [Home, Menu, Checkout]. With an empty list, the entry goes at index 0.
    /// </summary>
    public bool InsertPageBefore(MobilePage page)
    {
      try
      {
        _navigation.InsertPageBefore(GetNewPage(page), _navigation.NavigationStack.LastOrDefault());
        _mobileNavigationStack.Insert(_mobileNavigationStack.Count > 0 ? _mobileNavigationStack.Count - 1 : 0, page);

        return true;
      }
      catch (Exception ex)
      {
        ServiceProvider.GetService<IDialog>().ShowDialog("Insert Page Error", ex, false);

        return false;
      }
    }

    /// <summary>
    /// Builds a new instance on every call. Both delivery address values share one page type that
    /// differs only by its constructor flag. An unmapped value returns null.
    /// </summary>
    private Page GetNewPage(MobilePage page)
    {
      switch (page)
      {
        case MobilePage.MenuPage:
          return new MenuPage();
        case MobilePage.BaseItemPage:
          return new BaseItemPage();
        case MobilePage.CheckoutPage:
          return new CheckoutPage();
        case MobilePage.CheckoutPaymentPage:
          return new CheckoutPaymentPage();
        case MobilePage.ComboPage:
          return new ComboPage();
        case MobilePage.ComboSelectionPage:
          return new ComboSelectionPage();
        case MobilePage.FavPage:
          return new FavPage();
        case MobilePage.ForgotPasswordPage:
          return new ForgotPasswordPage();
        case MobilePage.HistoryPage:
          return new HistoryPage();
        case MobilePage.HomePage:
          return new HomePage();
        case MobilePage.LocationPage:
          return new LocationPage();
        case MobilePage.ProductPage:
          return new ProductPage();
        case MobilePage.MenuItemPage:
          return new MenuItemPage();
        case MobilePage.SignInPage:
          return new SignInPage();
        case MobilePage.SalesItemPage:
          return new SalesItemPage();
        case MobilePage.SplashScreen:
          return new SplashScreen();
        case MobilePage.LoginPage:
          return new LoginPage();
        case MobilePage.ReceiptPage:
          return new ReceiptPage();
        case MobilePage.PackageCustomizePage:
          return new PackageCustomizePage();
        case MobilePage.WebPayment:
          return new WebPayment();
        case MobilePage.AccountPage:
          return new AccountPage();
        case MobilePage.LoyaltySignUpPage:
          return new LoyaltySignUpPage();
        case MobilePage.LoyaltyPage:
           return new RewardsMainPage();
        case MobilePage.LoyaltyDetailPage:
          return new LoyaltyDetailNewPage();
        case MobilePage.Debug:
          return new DebugPage();
        case MobilePage.DeliveryAddressPage:
          return new DeliveryAddressPage(false);
        case MobilePage.DeliveryAddressMaintenacePage:
          return new DeliveryAddressPage(true);
        case MobilePage.DeliveryTimeSelectionPage:
          return new DeliveryTimeSelectionPage();

        case MobilePage.LoyaltyFAQPage:
          return new LoyaltyFaqPage();
        case MobilePage.RewardAllQuestsPage:
          return new RewardAllQuestsPage();
        case MobilePage.RewardAllOffersPage:
          return new RewardAllOffersPage();
        case MobilePage.RewardAllRewardsPage:
          return new RewardAllRewardsPage();
        case MobilePage.QuestPage:
          return new QuestsPage();
        case MobilePage.RewardOfferPage:
          return new OfferPage();

      }
      return null;
    }

    /// <summary>
    /// Uses the same push-then-await pattern as the other modals, and any exception gives false.
    /// </summary>
    public async Task<bool> NavigateToDialog(string title, string message, bool showCanel)
    {
      try
      {
        var dialogPopupPage = new DialogPopupPage() { DialogTitle = title, Message = message, IsShowCancel = showCanel };
        await _navigation.PushModalAsync(dialogPopupPage);

        await dialogPopupPage.PageClosedTask;

        return dialogPopupPage.DialogResult;

      }
      catch (Exception ex)
      {
        return false;
      }
    }

    /// <summary>
    /// Same as the overload above, with custom labels for the OK and Cancel buttons.
    /// </summary>
    public async Task<bool> NavigateToDialog(string title, string message, bool showCanel, string okText, string cancelText)
    {
      try
      {
        var dialogPopupPage = new DialogPopupPage()
        {
          DialogTitle = title,
          Message = message,
          IsShowCancel = showCanel,
          OkText = okText,
          CancelText = cancelText
        };

        await _navigation.PushModalAsync(dialogPopupPage);
        await dialogPopupPage.PageClosedTask;

        return dialogPopupPage.DialogResult;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }


}
