/*
 * Runs a phone-number editing page over a half-transparent black background and edits the
 * signed-in user's mobile number. After a short delay on appearing, it loads the user from the
 * authentication view model, remembers the original number and binds the page to itself. Cancel
 * and the back button put the original number back, while save validates and stores the user
 * through the authentication service. Each path navigates back, and when the page disappears it
 * completes PageClosedTask and clears its content.
 */
using TalteNor.Controls;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;


namespace TalteNor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PhoneNumberPage : MyBasePage, IDisposable
{
    public static readonly BindableProperty UserProperty =
        BindableProperty.Create(nameof(User), typeof(TalteNorUser), typeof(PhoneNumberPage));

    /// <summary>
    /// Read by OnDisappearing and handed to PageClosedTask; only the save button sets it to true, so
    /// cancel and the hardware back button yield false.
    /// </summary>
    public bool DialogResult;
    /// <summary>
    /// Exposed as a plain Task, so awaiting it yields no value; callers read DialogResult for the
    /// outcome.
    /// </summary>
    public Task PageClosedTask => Tcs.Task;

    private TaskCompletionSource<bool> Tcs { get; set; }

    /// <summary>
    /// Captured on appearing so cancel and back can undo edits, and so save can tell whether the
    /// number changed.
    /// </summary>
    public string OriginalNumber { get; set; }

    public PhoneNumberPage()
    {
        try
        {
            InitializeComponent();
            Tcs = new TaskCompletionSource<bool>();
            BackgroundColor = new Color(0, 0, 0, 0.5f);
        }
        catch (Exception)
        {
            // ignored
        }
    }


    public TalteNorUser User
    {
        get { return (TalteNorUser)GetValue(UserProperty); }
        set { SetValue(UserProperty, value); }
    }

    protected override async void OnAppearing()
    {
        try
        {
            // BindingContext is set only after User is loaded, so bindings never see the page
            // before a user exists.
            await Task.Delay(500);
            User = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;
            OriginalNumber = User.MobileNumber;
            base.OnAppearing();
            BindingContext = this;
        }
        catch (Exception)
        {
            // ignored
        }
    }

    protected override void OnDisappearing()
    {
        try
        {
            // Completes PageClosedTask with the outcome before Dispose clears the page.
            Tcs.SetResult(DialogResult);
            Dispose();
            base.OnDisappearing();
        }
        catch (Exception)
        {
            // ignored
        }
    }

    public void Dispose()
    {
        try
        {
            // Clearing BindingContext and Content leaves the page blank, so it is not meant to be
            // shown again afterwards.
            BindingContext = null;
            Content = null;
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private async void Cancel_OnClicked(object sender, EventArgs e)
    {
        try
        {
            User.MobileNumber = OriginalNumber;
            DialogResult = false;
            await ServiceProvider.GetService<TalteNor.Interfaces.IMobileNavigation>().GoBack();
        }
        catch (Exception)
        {
            // ignored
        }
    }

    protected override bool OnBackButtonPressed()
    {
        try
        {
            // Returning true stops the platform's own back handling, and this method's GoBack call
            // is not awaited.
            User.MobileNumber = OriginalNumber;
            DialogResult = false;
            ServiceProvider.GetService<TalteNor.Interfaces.IMobileNavigation>().GoBack();
            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }

    private async void NarrowUltraButton_Clicked(object sender, EventArgs e)
    {
        try
        {
            IsBusy = true;

            if (string.IsNullOrEmpty(User.MobileNumber))
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Validation Error",
                    "You must provide a mobile phone number", false);
                IsBusy = false;
                return;
            }

            // The format check runs only when the number changed. For example, if the original is
            // "555" and it is left as "555", saving skips the check.
            if (!string.Equals(OriginalNumber, User.MobileNumber, StringComparison.Ordinal))
            {
                if (!string.IsNullOrEmpty(User.MobileNumber) && !ValidationFunctions.IsPhoneNumber(User.MobileNumber))
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Validation Error",
                        "Invalid Mobile Number Format", false);
                    IsBusy = false;
                    return;
                }

                // Fills an empty PhoneNumber from the new mobile number but never overwrites an
                // existing one.
                if (string.IsNullOrEmpty(User.PhoneNumber))
                {
                    User.PhoneNumber = User.MobileNumber;
                }
            }


            var b = await ServiceProvider.GetService<IAuthenticationServiceAsync>().SaveUser(User);

            if (b.HasError)
            {
                // A failed save is rethrown so the catch below resets IsBusy and shows the error.
                // On success, IsBusy stays true while the page navigates away.
                throw b.Error;
            }

            DialogResult = true;
            await ServiceProvider.GetService<TalteNor.Interfaces.IMobileNavigation>().GoBack();
        }
        catch (Exception x)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", x, false);
        }
    }
}
