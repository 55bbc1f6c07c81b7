/*
 * Drives page navigation for a Xamarin.Forms app by keeping a list of MobilePage values as the
 * logical history, while the real navigation stack is mostly swapped in place. Forward moves build
 * a fresh page through GetNewPage, insert it beneath the visible page and pop the old one, so
 * earlier pages are rebuilt from their enum value on the way back rather than kept alive. Popups,
 * web pages and dialogs go on the separate modal stack, which GoBack empties first. Most public
 * calls catch their own exceptions and report success as a bool, several after showing an IDialog
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using TalteNor.ViewModel.Interfaces;
using Xamarin.Forms;

namespace TalteNor
{
    public class MobileNavigationNew : IMobileNavigation
    {
        private readonly INavigation _navigation;
        public NavigationPage CurrentNavigationPage { get; set; }
        /// <summary>
        /// Logical history as enum values; its last entry stands for the visible page, and entries
        /// below it usually have no live Page object until GoBack rebuilds them.
        /// </summary>
        private readonly List<MobilePage> _mobileNavigationStack = new List<MobilePage>();

        public MobileNavigationNew(NavigationPage navigationPage)
        {
            CurrentNavigationPage = navigationPage;
            _navigation = navigationPage.Navigation;
        }

        /// <summary>
        /// Exposes the live list itself, so callers see later changes to it.
        /// </summary>
        public IEnumerable<MobilePage> NavigationStack => _mobileNavigationStack;

        public int ModalStackCount => _navigation.ModalStack.Count;

        public Page CurrentPage
        {
            get
            {
                // Modal pages cover the navigation stack, so the top modal is reported first; with
                // both stacks empty this returns null.
                if (_navigation.ModalStack.Count > 0) return _navigation.ModalStack.LastOrDefault();
                else return _navigation.NavigationStack.LastOrDefault();
            }
        }
        /// <summary>
        /// On an empty list this yields the default MobilePage value, so a request for that value
        /// compares equal to it even though nothing is recorded.
        /// </summary>
        private MobilePage CurrentMobilePage => _mobileNavigationStack.LastOrDefault();

        public async Task<bool> NavigateTo(MobilePage page)
        {
            return await NavigateTo(page, 0);
        }

        public async Task<bool> NavigateTo(MobilePage page, int goBackNoOfPagesFirst)
        {
            Page newPage = null;
            try
            {
                // The check runs before any entries are dropped, so it compares against the entry
                // on top when the call starts; a repeat request only clears
                // App.RootPage.IsPresented.
                if (page == CurrentMobilePage)
                {
                    //already there
                    App.RootPage.IsPresented = false;
                    return true;
                }

                //if to go back then we just need to go back pages. the page is currently displaying/dispayed somewhere
                for (int g = 0; g < goBackNoOfPagesFirst; g++)
                {
                    // Only the enum list is trimmed and no real pages are popped; e.g. [Home,
                    // Menu, Product] with NavigateTo(Checkout, 1) drops Product and ends as [Home,
                    // Menu, Checkout]. Trimming an empty list throws and lands in the catch.
                    _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
                }


                //now go to the desired page
                if (page == MobilePage.SplashScreen)
                {
                    // The splash screen is pushed on top rather than swapped in for the visible
                    // page.
                    await _navigation.PushAsync(GetNewPage(page), false);
                    _mobileNavigationStack.Add(page);
                }
                else
                {
                    var lastPage = _navigation.NavigationStack.LastOrDefault();
                    // On an empty stack lastPage is null, so GetType throws and the catch reports
                    // the error.
                    if (lastPage.GetType() != typeof(Views.SplashScreen))
                    {
                        newPage = GetNewPage(page);
                        // Inserting before popping keeps a page under the old one, so the pop
                        // never leaves the stack empty and the real stack depth stays the same.
                        _navigation.InsertPageBefore(newPage, lastPage);
                        // Skips a duplicate when trimming already left this page on top; e.g.
                        // [Home, Menu, Product] with NavigateTo(Menu, 1) ends as [Home, Menu] with
                        // a freshly built Menu page shown.
                        if (CurrentMobilePage != page)
                        {
                            _mobileNavigationStack.Add(page);
                        }
                        await Task.Delay(200);
                        await _navigation.PopAsync(false);
                        (lastPage as IDisposable)?.Dispose();
                    }
                    else
                    {
                        // Coming from the splash screen, the new page is pushed over it instead of
                        // replacing it.
                        newPage = GetNewPage(page);
                        await Task.Delay(200);
                        await _navigation.PushAsync(newPage, false);
                        (lastPage as IDisposable)?.Dispose();
                        if (CurrentMobilePage != page)
                        {
                            _mobileNavigationStack.Add(page);
                        }
                    }
                }
                App.RootPage.IsPresented = false;
                return true;
            }
            catch (Exception e)
            {

                // On failure the enum list keeps whatever trimming or adding already happened;
                // only the newly built page, if any, is disposed.
                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Navigation Error", e, false);
                if (newPage is IDisposable disposablePage)
                {
                    disposablePage.Dispose();
                    await Task.Delay(200);
                }
                return false;
            }
        }

        /// <summary>
        /// Pushes the caller's page as a modal without recording it in the enum list, so a later
        /// GoBack pops it before touching the history.
        /// </summary>
        public async Task<bool> ShowModal(Page page)
        {
            try
            {
                App.RootPage.IsPresented = false;
                await _navigation.PushModalAsync(page, false);
                return true;
            }
            catch (Exception e)
            {

                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("ShowModal Error", e, false);
                return false;
            }
        }

        public async Task<bool> GoBack()
        {
            try
            {
                // Open modals are dismissed one per call before the page history is touched, and
                // the enum list stays unchanged.
                if (_navigation.ModalStack.Count > 0)
                {
                    await _navigation.PopModalAsync(false);
                    return true;
                }
                // With zero or one entries there is nothing to return to, and the method still
                // returns true without navigating.
                if (_mobileNavigationStack.Count > 1)
                {
                    var previous = _mobileNavigationStack[_mobileNavigationStack.Count - 2];
                    var current = CurrentPage as IDisposable;
                    // The previous page is built fresh from its enum value and inserted under the
                    // visible page; only then is the visible page popped and disposed.
                    _navigation.InsertPageBefore(GetNewPage(previous), _navigation.NavigationStack.LastOrDefault());
                    _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
                    await Task.Delay(200);
                    await _navigation.PopAsync(false);
                    current?.Dispose();
                }
                return true;
            }
            catch (Exception e)
            {

                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Navigation Error", e, false);
                // A failed back step falls back to a forward navigation to HomePage, whose result
                // becomes the return value.
                return await NavigateTo(MobilePage.HomePage);
            }
        }

        /// <summary>
        /// Drops numberOfPages - 1 entries and lets GoBack make the last step, so only one real
        /// page swap happens; e.g. [Home, Menu, Product, Checkout] with 3 removes the Checkout and
        /// Product entries while the Checkout page stays visible, then GoBack shows Home and leaves
        /// [Home]. Values of zero or less act like GoBack().
        /// </summary>
        public async Task<bool> GoBack(int numberOfPages)
        {
            try
            {
                if (numberOfPages > 0)
                {
                    for (int g = 0; g < numberOfPages-1; g++)
                    {
                        _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
                    }
                }
                return await GoBack();
            }
            catch (Exception e)
            {
                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Navigation Error", e, false);
                return false;
            }
        }

        /// <summary>
        /// Returns true at once when HomePage is on top; otherwise it targets the first MenuPage
        /// entry, or else the first HomePage entry, returning true whatever GoBack reports and
        /// false when neither is recorded or anything throws.
        /// </summary>
        public async Task<bool> GoToMenuOrHome()
        {
            try
            {
                //if on homepage
                if (CurrentMobilePage == MobilePage.HomePage) return true;
                //check if on menu page
                int indexPageMenu = _mobileNavigationStack.FindIndex(q => q == MobilePage.MenuPage);
                int indexPageHome = _mobileNavigationStack.FindIndex(q => q == MobilePage.HomePage);
                //remove the pages a head of this
                if (indexPageMenu != -1 && CurrentMobilePage != MobilePage.MenuPage)
                {
                    //remove all pages other than this one
                    for (int g = _mobileNavigationStack.Count - 2; g > indexPageMenu; g--)
                    {
                            // Entries strictly between the target and the top are removed from the
                            // end downward so lower indices stay valid; the top entry survives so
                            // GoBack can swap it for the target. E.g. [Home, Menu, Product,
                            // Checkout] drops Product, then GoBack shows Menu and leaves [Home,
                            // Menu].
                            _mobileNavigationStack.RemoveAt(g);
                    }
                    await GoBack();
                    return true;
                }
                else if (indexPageHome != -1)
                {
                    //go to home page
                    //remove all pages other than this one
                    for (int g = _mobileNavigationStack.Count - 2; g > indexPageHome; g--)
                    {
                        // Also reached when MenuPage itself is on top: [Home, Menu] removes
                        // nothing here and GoBack shows Home.
                        _mobileNavigationStack.RemoveAt(g);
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
                App.RootPage.IsPresented = false;
                // The web page goes on the modal stack, so GoBack dismisses it first; no enum
                // entry is recorded.
                await _navigation.PushModalAsync(new Views.WebPage(uri), false);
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
                //if has popup
                if (_navigation.ModalStack.Count > 0)
                {
                    // Only the topmost modal is popped; any others beneath it stay open.
                    await _navigation.PopModalAsync(false);
                }
                //insert new page before
                _navigation.InsertPageBefore(GetNewPage(MobilePage.SplashScreen), _navigation.NavigationStack.LastOrDefault());
                await _navigation.PopAsync(false);
                // The top entry is replaced by SplashScreen while entries beneath remain, so a
                // later GoBack from the splash rebuilds the page that was below the replaced one.
                if (_mobileNavigationStack.Count > 0) _mobileNavigationStack.RemoveAt(_mobileNavigationStack.Count - 1);
                _mobileNavigationStack.Add(MobilePage.SplashScreen);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool InsertPageBefore(MobilePage page)
        {
            try
            {
                _navigation.InsertPageBefore(GetNewPage(page), _navigation.NavigationStack.LastOrDefault());
                // The entry goes just below the last one to mirror the real insertion beneath the
                // visible page, and an empty list takes it at index 0; e.g. [Home, Checkout] with
                // MenuPage becomes [Home, Menu, Checkout].
                _mobileNavigationStack.Insert(_mobileNavigationStack.Count > 0 ? (_mobileNavigationStack.Count - 1) : 0, page);
                return true;
            }
            catch (Exception e)
            {

                SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("Insert Page Error", e, false);
                return false;
            }
        }

        /// <summary>
        /// Get the new page based on the page in shell
        /// </summary>
        /// <param name="page">Page to get</param>
        /// <returns>Returns the page</returns>
        private Page GetNewPage(MobilePage page)
        {
            switch (page)
            {
                case MobilePage.MenuPage:
                    return new Views.MenuPage();

                case MobilePage.BaseItemPage:
                    return new Views.BaseItemPage();

                case MobilePage.CheckoutPage:
                    return new Views.CheckoutPage();

                case MobilePage.CheckoutPaymentPage:
                    return new Views.CheckoutPaymentPage();

                case MobilePage.ComboPage:
                    return new Views.ComboPage();

                case MobilePage.ComboSelectionPage:
                    return new Views.ComboSelectionPage();

                case MobilePage.FavPage:
                    return new Views.FavPage();

                case MobilePage.ForgotPasswordPage:
                    return new Views.ForgotPasswordPage();

                case MobilePage.HistoryPage:
                    return new Views.HistoryPage();

                case MobilePage.HomePage:
                    return new Views.HomePage();

                case MobilePage.LocationPage:
                    return new Views.LocationPage();

                case MobilePage.ProductPage:
                    return new Views.ProductPage();

                case MobilePage.MenuItemPage:
                    return new Views.MenuItemPage();

                case MobilePage.SignInPage:
                    return new Views.SignInPage();

                case MobilePage.SalesItemPage:
                    return new Views.SalesItemPage();

                case MobilePage.SplashScreen:
                    return new Views.SplashScreen();

                case MobilePage.LoginPage:
                    return new Views.LoginPage();

                case MobilePage.ReceiptPage:
                    return new Views.ReceiptPage();

                case MobilePage.PackageCustomizePage:
                    return new Views.PackageCustomizePage();

                case MobilePage.WebPayment:
                    return new Views.WebPayment();              
                
                case MobilePage.AccountPage:
                    return new Views.AccountPage();

                case MobilePage.LoyaltySignUpPage:
                    return new Views.LoyaltySignUpPage();

                case MobilePage.LoyaltyPage:
                    return new Views.LoyaltyPage();

                case MobilePage.LoyaltyDetailPage:
                    return new Views.LoyaltyDetailNewPage();
                case MobilePage.Debug:
                    return new Views.DebugPage();
                case MobilePage.DeliveryAddressPage:
                    return new Views.DeliveryAddressPage(false);
                // Both delivery address values share one view, told apart by the constructor flag.
                case MobilePage.DeliveryAddressMaintenacePage:
                    return new Views.DeliveryAddressPage(true);
                case MobilePage.DeliveryTimeSelectionPage:
                    return new Views.DeliveryTimeSelectionPage();
                // Unmapped values yield null instead of a page.
                default:
                    return null;

            }
        }

        /// <summary>
        /// Pushes an animated modal popup, waits on PageClosedTask and returns its DialogResult;
        /// any failure returns false, which callers cannot tell from a cancel.
        /// </summary>
        public async Task<bool> NavigateToDialog(string title, string message, bool showCanel)
        {
            try
            {
                Views.DialogPopupPage rp = new Views.DialogPopupPage()
                {
                    DialogTitle = title,
                    Message = message,
                    IsShowCancel = showCanel
                };
                await _navigation.PushModalAsync(rp);
                await rp.PageClosedTask;
                return rp.DialogResult;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Same flow as the overload above, also setting the button texts.
        /// </summary>
        public async Task<bool> NavigateToDialog(string title, string message, bool showCanel, string okText, string cancelText)
        {
            try
            {
                Views.DialogPopupPage rp = new Views.DialogPopupPage
                {
                    DialogTitle = title,
                    Message = message,
                    IsShowCancel = showCanel,
                    OkText = okText,
                    CancelText = cancelText
                };
                await _navigation.PushModalAsync(rp);
                await rp.PageClosedTask;
                return rp.DialogResult;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Same push, wait and result flow for the phone number page.
        /// </summary>
        public async Task<bool> NavigateToMobileNumberModal()
        {
            try
            {
                Views.PhoneNumberPage rp = new Views.PhoneNumberPage();
                await _navigation.PushModalAsync(rp);
                await rp.PageClosedTask;
                return rp.DialogResult;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Same push, wait and result flow for a reward page showing the given reward.
        /// </summary>
        public async Task<bool> NavigateToRewardModal(SolleVia.Mobile.Data.Model.OnlineWebReward reward)
        {
            try
            {
                Views.RewardPage rp = new Views.RewardPage()
                {
                    Reward = reward
                };
                await _navigation.PushModalAsync(rp);
                await rp.PageClosedTask;
                return rp.DialogResult;
            }
            catch (Exception)
            {
                return false;
            }

        }


    }
}
