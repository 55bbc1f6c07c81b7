/*
 * Hosts the app's flyout shell and switches which panel the flyout shows. The constructor puts a
 * PopoutPage in as the flyout and the given navigation page as the detail. It also registers the
 * page with the default weak-reference messenger, so each PopoutMenuMessage reaches Receive.
 * Receive can close the flyout, swaps the PopoutPage's content view for the requested panel, and
 * can open the flyout again. When the flyout closes, the IsPresentedChanged handler sets the
 * OrderViewModel's IsEditMode to false on the dispatcher. Dispose undoes the messenger
 * registration made in the constructor.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using iOS = Microsoft.Maui.Controls.PlatformConfiguration.iOS;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;
using LargeTitleDisplayMode = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode;
using StatusBarHiddenMode = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.StatusBarHiddenMode;

namespace TalteNor.Views
{
    public class RootPage : FlyoutPage, IRecipient<PopoutMenuMessage>, IDisposable
    {
        #region Properties
        // pages 
        ContentView _orderPage;
        /// <summary>
        /// Together with _orderPage, these fields hold the order, user menu and loyalty panels.
        /// Each is created on the first request in Receive and then reused, and Receive never
        /// disposes them.
        /// </summary>
        ContentView _userMenuPage;
        ContentView _loyaltyPage;
        #endregion

        #region Constructors

        /// <summary>
        /// This is async void, so the caller continues at once while the base call and the toolbar
        /// clearing run 500 ms later; any toolbar items added by then are cleared.
        /// </summary>
        protected override async void OnAppearing()
        {
            await Task.Delay(500);
            base.OnAppearing();
            ToolbarItems.Clear();
        }

        /// <summary>
        /// Receive looks the flyout up through the Flyout property, not through this one, so the
        /// two only agree while Flyout still holds this instance.
        /// </summary>
        public PopoutPage MenuPage { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="RootPage"/> class.
        /// </summary>
        /// <param name="navPage">The navigation page shown as detail.</param>
        public RootPage(NavigationPage navPage)
        {
            try
            {
                // Registration goes through the default messenger, so this instance gets messages
                // until Dispose calls UnregisterAll.
                WeakReferenceMessenger.Default.Register<PopoutMenuMessage>(this);
                // These iOS platform-specific settings only take effect when running on iOS.
                iOSPage.SetUseSafeArea(this.On<iOS>(), true);
                iOSPage.SetLargeTitleDisplay(this.On<iOS>(), LargeTitleDisplayMode.Always);
                iOSPage.SetPrefersStatusBarHidden(this.On<iOS>(), StatusBarHiddenMode.True);
                NavigationPage.SetHasNavigationBar(this, false);

                ToolbarItems.Clear();
                // Both Receive and ChangeIsPresent change IsPresented, so closing the flyout
                // through either one reaches this handler.
                IsPresentedChanged += RootPage_IsPresentedChanged;

                //makes flyout to cover all page always
                navPage.BackgroundColor = Colors.White;
                // Popover makes the flyout overlay the detail page instead of sitting beside it.
                FlyoutLayoutBehavior = FlyoutLayoutBehavior.Popover;

                navPage.BarBackgroundColor = Colors.White;

                MenuPage = new PopoutPage()
                {
                    IconImageSource = "menu.png",
                    Title = "Options"
                };
                // Receive casts Flyout to PopoutPage and returns early if the cast fails, so the
                // flyout must stay a PopoutPage for menu messages to have any effect.
                Flyout = MenuPage;
                Detail = navPage;

            }
            catch (Exception ex) 
            {
            }
        }

        /// <summary>
        /// The handler only acts when the flyout has just closed; opening it does nothing.
        /// </summary>
        private async void RootPage_IsPresentedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsPresented)
                {
                    if (ServiceProvider.IsServiceRegistered<TalteNor.ViewModel.OrderViewModel>()) 
                    {
                        // DispatchAsync sets IsEditMode from the dispatcher's thread, and the
                        // handler awaits it.
                        await Dispatcher.DispatchAsync(()=> { ServiceProvider.GetService<TalteNor.ViewModel.OrderViewModel>().IsEditMode = false; });

                    }
                    else
                    {
                        // When the view model is not registered, the menu page's ShowPage is
                        // called before the same IsEditMode reset.
                        MenuPage?.ShowPage();
                        await Dispatcher.DispatchAsync(()=> { ServiceProvider.GetService<TalteNor.ViewModel.OrderViewModel>().IsEditMode = false; });
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// Receives the specified menu message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async void Receive(PopoutMenuMessage message)
        {
            try
            {
                // A null message or a null payload is ignored.
                if (message is null || message.Value is null) 
                {
                    return;
                }
                // The flyout is closed first only if it is open and the payload asks for it.
                if (App.RootPage.IsPresented && message.Value.ClosePopupFirst)
                {
                    IsPresented = false;
                }
                PopoutPage pageHolder = Flyout as PopoutPage;
                if (pageHolder == null)
                {
                    return;
                }
                if (pageHolder.CurrentChild != null)
                {
                    // Order, user menu and loyalty panels live in fields and are shown again later, so they
                    // are kept; any other current panel is disposed before it is replaced.
                    if ((!(pageHolder.CurrentChild is OrderPage)) && 
                        (!(pageHolder.CurrentChild is UserMenuPage)) &&
                        (!(pageHolder.CurrentChild is LoyaltyMenuPage))) 
                    {
                        pageHolder.CurrentChild.Dispose();
                    }
                }
                // A page value that no case matches leaves the content unchanged, but
                // PopoutAfterChange is still applied.
                switch (message.Value.Page)
                {
                    case PopoutPages.OrderPage:
                        {
                            if (_orderPage == null)
                            {
                                _orderPage = new OrderPage();
                            }
                            (_orderPage as OrderPage).ResetFocus();
                            // Every case except Loyalty sets the root page to right-to-left before
                            // the swap.
                            App.RootPage.FlowDirection = Microsoft.Maui.FlowDirection.RightToLeft;
                            await Task.Delay(50);//to cover black canvas before moving orderview
                            pageHolder.ChangeContentView(_orderPage);
                            break;
                        }
                    case PopoutPages.UserMenu:
                        {
                            if (_userMenuPage == null)
                            {
                                _userMenuPage = new UserMenuPage();
                            }
                            App.RootPage.FlowDirection = Microsoft.Maui.FlowDirection.RightToLeft;


                            await Task.Delay(50);//to cover black canvas before moving orderview
                            pageHolder.ChangeContentView(_userMenuPage);
                            break;
                        }
                    case PopoutPages.Settings:
                        {
                            App.RootPage.FlowDirection = Microsoft.Maui.FlowDirection.RightToLeft;

                            await Task.Delay(50);//to cover black canvas before moving orderview
                            // Settings, help and legal panels are created new on each request, and
                            // the check above disposes them when the next panel replaces them.
                            pageHolder.ChangeContentView(new SettingsPage());
                            break;
                        }
                    case PopoutPages.Help:
                        {
                            App.RootPage.FlowDirection = Microsoft.Maui.FlowDirection.RightToLeft;

                            await Task.Delay(50);//to cover black canvas before moving orderview
                            pageHolder.ChangeContentView(new HelpPage());//we can't reuse them because they are not MVVM templated
                            break;
                        }
                    case PopoutPages.Legal:
                        {
                            App.RootPage.FlowDirection = Microsoft.Maui.FlowDirection.RightToLeft;

                            await Task.Delay(50);//to cover black canvas before moving orderview
                            pageHolder.ChangeContentView(new LegalStuff());//we can't reuse them because they are not MVVM templated
                            break;
                        }
                    case PopoutPages.Loyalty:
                        {
                            if (_loyaltyPage == null)
                            {
                                _loyaltyPage = new LoyaltyMenuPage();
                            }
                            (_loyaltyPage as LoyaltyMenuPage).ResetFocus();
                            // Only the loyalty panel switches the root page back to left-to-right.
                            App.RootPage.FlowDirection = Microsoft.Maui.FlowDirection.LeftToRight;
                            await Task.Delay(50);//to cover black canvas before moving orderview
                            pageHolder.ChangeContentView(_loyaltyPage);
                            break;
                        }
                }
                // The flyout is opened after the swap, so the new panel is already in place when
                // it shows.
                if (message.Value.PopoutAfterChange)
                {
                    IsPresented = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens (true) or closes (false) the flyout.
        /// </summary>
        public void ChangeIsPresent(bool isPresented)
        {
            // Setting IsPresented to false raises IsPresentedChanged, which runs the edit-mode
            // reset.
            IsPresented = isPresented;
        }

        public void Dispose()
        {
            // Without this call the messenger would keep routing PopoutMenuMessage to this
            // instance.
            WeakReferenceMessenger.Default.UnregisterAll(this);
        }

        #endregion


    }
}
