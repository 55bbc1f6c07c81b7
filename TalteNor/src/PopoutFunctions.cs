/*
 * Swaps the content of the root flyout and controls whether it is shown. It returns early when
 * there is no root page or flyout. Otherwise it can close the flyout, disposes the current child
 * unless App keeps that page for reuse, installs the requested page and can open the flyout again.
 */
using TalteNor.Views;
using System;

namespace TalteNor
{
    public static class PopoutFunctions
    {
        public static void ChangePopoutView(PopoutPages page, bool closePopupFirst = true, bool popoutAfterChange = true)
        {
            if (App.RootPage == null || App.RootPage.Flyout == null)
                return;

            if (App.RootPage.IsPresented && closePopupFirst)
                App.RootPage.ChangeIsPresent(false);

            if (App.RootPage.Flyout is PopoutPage flyoutPage)
            {
                if (flyoutPage.CurrentChild != null)
                {
                    // OrderPage and UserMenuPage are held in App and shown again later, so
                    // disposing them would break the next use. Every other child is disposed here
                    // before it is replaced.
                    if (!(flyoutPage.CurrentChild is OrderPage))
                    {
                        if (flyoutPage.CurrentChild is UserMenuPage)
                        {
                            // No dispose
                        }
                        else
                        {
                            ((IDisposable)flyoutPage.CurrentChild).Dispose();
                        }
                    }
                }

                // OrderPage and UserMenuPage are created once and reused, while Settings, Help and
                // Legal get a new page on each call. A value with no case leaves the content as it
                // is.
                switch (page)
                {
                    case PopoutPages.OrderPage:
                        if (App.OrderPage == null)
                            App.OrderPage = new OrderPage();

                        (App.OrderPage as OrderPage).ResetFocus();
                        flyoutPage.ChangeContentView(App.OrderPage);
                        break;
                    case PopoutPages.UserMenu:
                        if (App.UserMenuPage == null)
                            App.UserMenuPage = new UserMenuPage();

                        flyoutPage.ChangeContentView(App.UserMenuPage);
                        break;
                    case PopoutPages.Settings:
                        flyoutPage.ChangeContentView(new SettingsPage());
                        break;
                    case PopoutPages.Help:
                        flyoutPage.ChangeContentView(new HelpPage());
                        break;
                    case PopoutPages.Legal:
                        flyoutPage.ChangeContentView(new LegalStuff());
                        break;
                }

                // With the default arguments and an open flyout, the flyout closes, the content
                // changes and the flyout opens again.
                if (!App.RootPage.IsPresented && popoutAfterChange)
                    App.RootPage.ChangeIsPresent(true);
            }
        }
    }
}
