/*
 * Builds a tab container with the tabs at the bottom, showing an optional application page beside
 * a debug page, with the navigation bar hidden and toolbar items cleared.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DebugTabbedPage : TabbedPage
    {
        public DebugTabbedPage(Page page)
        {
            InitializeComponent();

            // This is an Android-specific setting that puts the tab bar at the bottom.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetToolbarPlacement(On<Xamarin.Forms.PlatformConfiguration.Android>(), Xamarin.Forms.PlatformConfiguration.AndroidSpecific.ToolbarPlacement.Bottom);
            NavigationPage.SetHasNavigationBar(this, false);

            // A null page leaves the debug page as the only tab.
            if (page != null)
            {
                page.Title = "APPLICATION";
                Children.Add(page);
            }

            var debugPage = new DebugPage();
            {
                debugPage.Title = "DEBUG";
            }
            Children.Add(debugPage);

            ToolbarItems.Clear();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
