using TalteNor.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// The modal OpenWebPage shows: the address it is given, in a web view. A relative address (the
/// home tiles' URL commands allow one) is taken from the app's web root.
/// </summary>
public partial class WebPage : ContentPage
{
    public WebPage(Uri uri)
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);

        var address = uri.IsAbsoluteUri ? uri : new Uri(new Uri(App.WebUrl), uri);
        UrlLabel.Text = address.ToString();
        Browser.Source = new UrlWebViewSource { Url = address.ToString() };
    }

    private async void Close_Clicked(object sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }
}
