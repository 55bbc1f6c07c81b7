/*
 * Shows a dialog page with a title, a message, an OK button and a cancel button that callers can
 * ask for, and lets the caller await the user's choice. A button handler or the hardware back
 * button records the choice in DialogResult and asks IMobileNavigation to go back. When the page
 * then disappears, OnDisappearing completes the task behind PageClosedTask and clears the page's
 * binding and content. Because PageClosedTask carries no value, callers read DialogResult after
 * awaiting it.
 */
using TalteNor.Interfaces;

namespace TalteNor.Views;

public partial class DialogPopupPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Starts false and is set to true only by the OK handler, so cancel, back press or any other
    /// dismissal reports false.
    /// </summary>
    public bool DialogResult;

    public Task PageClosedTask => Tcs.Task;

    TaskCompletionSource<bool> Tcs { get; set; }

    public DialogPopupPage()
    {
        try
        {
            InitializeComponent();
            // RunContinuationsAsynchronously keeps code awaiting PageClosedTask from running
            // inline inside OnDisappearing when SetResult is called.
            Tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            // The page is its own binding context, so the XAML binds directly to the bindable
            // properties declared below.
            BindingContext = this;
        }
        catch (Exception e)
        {
        }
    }

    public static readonly BindableProperty DialogTitleProperty = BindableProperty.Create(nameof(DialogTitle), typeof(string), typeof(DialogPopupPage),
                                                                           defaultValue: "");

    public string DialogTitle
    {
        get => (string)GetValue(DialogTitleProperty);
        set => SetValue(DialogTitleProperty, value);
    }

    public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(DialogPopupPage),
                                                                           defaultValue: "");

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public static readonly BindableProperty OkTextProperty = BindableProperty.Create(nameof(OkText), typeof(string), typeof(DialogPopupPage),
                                                                           defaultValue: "OK");

    public string OkText
    {
        get => (string)GetValue(OkTextProperty);
        set => SetValue(OkTextProperty, value);
    }

    public static readonly BindableProperty CancelTextProperty = BindableProperty.Create(nameof(CancelText), typeof(string), typeof(DialogPopupPage),
                                                                           defaultValue: "CANCEL");

    public string CancelText
    {
        get => (string)GetValue(CancelTextProperty);
        set => SetValue(CancelTextProperty, value);
    }

    public static readonly BindableProperty IsShowCancelProperty = BindableProperty.Create(nameof(IsShowCancel), typeof(bool), typeof(DialogPopupPage),
                                                                                           defaultValue: false);

    public bool IsShowCancel
    {
        get => (bool)GetValue(IsShowCancelProperty);
        set => SetValue(IsShowCancelProperty, value);
    }

    protected override async void OnAppearing()
    {
        try
        {
            // The half-second delay postpones base.OnAppearing and the rebinding until after the
            // page is already on screen.
            await Task.Delay(500);

            base.OnAppearing();
            BindingContext = this;
        }
        catch (Exception e)
        {
        }
    }

    protected override void OnDisappearing()
    {
        try
        {
            // The result is published before Dispose clears the page, so a waiting caller receives
            // the choice recorded by the handlers.
            Tcs.SetResult(DialogResult);
            Dispose();
            base.OnDisappearing();
        }
        catch (Exception e)
        {
        }
    }


    public void Dispose()
    {
        try
        {
            BindingContext = null;
            Content = null;
        }
        catch (Exception e)
        {
        }
    }


    private void Cancel_OnClicked(object? sender, EventArgs e)
    {
        try
        {
            DialogResult = false;
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
        }
        catch (Exception ex)
        {
        }
    }

    private void Redeem_OnClicked(object? sender, EventArgs e)
    {
        try
        {
            DialogResult = true;
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Returning true marks the back press as handled, so the page closes only through GoBack,
    /// after DialogResult is set to false.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            DialogResult = false;
            ServiceProvider.GetService<IMobileNavigation>().GoBack();

            return true;
        }
        catch (Exception e)
        {
            return true;
        }
    }
}
