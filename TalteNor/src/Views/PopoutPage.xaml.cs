namespace TalteNor.Views;

/// <summary>
/// The flyout of the root page: it shows one panel at a time (order, user menu, settings, help,
/// legal, loyalty), swapped by RootPage on PopoutMenuMessage. The panels are IDisposable, so
/// CurrentChild is kept as one: the root page disposes the outgoing panel unless it caches it.
/// </summary>
public partial class PopoutPage : ContentPage
{
    public PopoutPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);
    }

    /// <summary>
    /// The panel shown now; null before the first swap.
    /// </summary>
    public IDisposable CurrentChild { get; private set; }

    public void ChangeContentView(View view)
    {
        PanelHolder.Content = view;
        CurrentChild = view as IDisposable;
    }

    /// <summary>
    /// Shows the current panel again.
    /// </summary>
    public void ShowPage()
    {
        if (CurrentChild is View view && PanelHolder.Content != view)
            PanelHolder.Content = view;
    }
}
