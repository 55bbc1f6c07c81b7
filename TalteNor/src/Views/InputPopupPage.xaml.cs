/*
 * Shows a popup page with a message and a text entry that can be masked, and reports the user's
 * choice to whoever opened it. The constructor creates the completion source and binds the page to
 * itself. BackPressed or OK_Pressed replaces DialogResult and pops the popup through Mopups.
 * Popping raises OnDisappearing, which completes PageClosedTask with whatever DialogResult then
 * holds, so a caller awaits that task and then reads DialogResult.
 */
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Mopups.Services;

namespace TalteNor.Views
{
    public partial class InputPopupPage
    {
        #region bindable properties

        public static readonly BindableProperty InputTextProperty =
            BindableProperty.Create(nameof(InputText), typeof(string), typeof(InputPopupPage), string.Empty,
                propertyChanged: null);


        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(nameof(Message), typeof(string), typeof(InputPopupPage), string.Empty);

        public static readonly BindableProperty IsSecureEntryProperty =
            BindableProperty.Create(nameof(IsSecureEntry), typeof(bool), typeof(InputPopupPage), false);

        #endregion

        // Task that completes when the page is closed
        public Task PageClosedTask => Tcs.Task;
        private TaskCompletionSource<InputDialogResult> Tcs { get; set; }

        // Your required results for you to use :)
        public InputDialogResult DialogResult = new InputDialogResult
        {
            Result = false,
        };

        public InputPopupPage(string message, string InputText, bool IsSecureEntry = false)
        {
            InitializeComponent();

            // RunContinuationsAsynchronously keeps code awaiting PageClosedTask from running
            // inline inside OnDisappearing.
            Tcs = new TaskCompletionSource<InputDialogResult>(TaskCreationOptions.RunContinuationsAsynchronously);

            // Binding to itself lets bindings resolve against Message, InputText and IsSecureEntry
            // on this page.
            BindingContext = this;
            Message = message;
            this.IsSecureEntry = IsSecureEntry;
            this.InputText = InputText;
        }

        public string InputText
        {
            get { return (string)GetValue(InputTextProperty); }
            set { SetValue(InputTextProperty, value); }
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public bool IsSecureEntry
        {
            get { return (bool)GetValue(IsSecureEntryProperty); }
            set { SetValue(IsSecureEntryProperty, value); }
        }

        // This is what completes the task to move back in the navigation stack.
        protected override void OnDisappearing()
        {
            // SetResult can complete the task only once, so this relies on the page disappearing a
            // single time.
            Tcs.SetResult(DialogResult);
            BindingContext = null;
            base.OnDisappearing();
        }

        protected override async void OnAppearing()
        {
            // base.OnAppearing runs half a second later, and because the method is async void
            // nothing waits for it.
            await Task.Delay(500);
            base.OnAppearing();
        }

        async void BackPressed(object sender, System.EventArgs e)
        {
            // Cancel path: Result is false and InputText is left unset.
            DialogResult = new InputDialogResult { Result = false };

            // The pop runs on the UI dispatcher and, through OnDisappearing, completes the task.
            await Application.Current.Dispatcher.DispatchAsync(async () =>
            {
                // Close the current page, just as you would do if you were doing a popasync('stuff')
                await MopupService.Instance.PopAsync();
            });
        }

        async void OK_Pressed(object sender, System.EventArgs e)
        {
            // Captures InputText as it is when OK is pressed.
            DialogResult = new InputDialogResult { Result = true, InputText = InputText };
            await Application.Current.Dispatcher.DispatchAsync(async () =>
            {
                // Close the current page, just as you would do if you were doing a popasync('stuff')
                await MopupService.Instance.PopAsync();
            });
        }
    }
}
