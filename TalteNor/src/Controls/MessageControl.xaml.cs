/*
 * A dismissable message banner. ShowMessage sets the bound text, shows the holder grid and the
 * control, and fades the control in. When IsAutoHide is set, it also starts a one-shot timer that
 * fades the control out after TimeoutSeconds. Both tap handlers fade it out, and the sack handler
 * first sends a PopoutMenuMessage through the default WeakReferenceMessenger.
 */
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Model;

namespace TalteNor.Controls
{
    public partial class MessageControl : StackLayout
    {
        /// <summary>
        /// Gets or sets the duration in seconds after which the message should automatically dismiss.
        /// </summary>
        public int TimeoutSeconds
        {
            get { return (int)GetValue(TimeoutSecondsProperty); }
            set { SetValue(TimeoutSecondsProperty, value); }
        }

        /// <summary>
        /// Defaults to 3 seconds. It is read only when the auto-hide timer starts, so later changes
        /// don't alter a timer already running.
        /// </summary>
        public static readonly BindableProperty TimeoutSecondsProperty = BindableProperty.Create(
           nameof(TimeoutSeconds),
           typeof(int),
           typeof(MessageControl),
           3,
           BindingMode.TwoWay,
           null,
           null
        );

        public bool IsShowSackButton
        {
            get { return (bool)GetValue(IsShowSackButtonProperty); }
            set { SetValue(IsShowSackButtonProperty, value); }
        }

        public static readonly BindableProperty IsShowSackButtonProperty = BindableProperty.Create(
           nameof(IsShowSackButton),
           typeof(bool),
           typeof(MessageControl),
           true,
           BindingMode.TwoWay,
           null,
           null
        );

        public bool IsAutoHide
        {
            get { return (bool)GetValue(IsAutoHideProperty); }
            set { SetValue(IsAutoHideProperty, value); }
        }

        public static readonly BindableProperty IsAutoHideProperty = BindableProperty.Create(
            nameof(IsAutoHide),
            typeof(bool),
            typeof(MessageControl),
            false,
            BindingMode.TwoWay,
            null,
            null
        );

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public static readonly BindableProperty MessageProperty = BindableProperty.Create(
            nameof(Message),
            typeof(string),
            typeof(MessageControl),
            "",
            BindingMode.TwoWay,
            null,
            null
        );

        public MessageControl()
        {
            InitializeComponent();

            // Binding to itself lets the XAML read Message and the other properties directly;
            // setting BindingContext from outside replaces this.
            BindingContext = this;
            // The holder stays hidden until the first ShowMessage call.
            GrdHolder.IsVisible = false;
        }

        /// <summary>
        /// Shows the message with an animation.
        /// </summary>
        /// <param name="message">The text of the message to display.</param>
        public async void ShowMessage(string message)
        {
            Message = message;
            GrdHolder.IsVisible = true;
            IsVisible = true;

            // While a fade is running, the text and visibility still update, but the fade-in and
            // auto-hide timer are skipped.
            if (!this.AnimationIsRunning("FadeTo"))
            {
                await this.FadeTo(1);

                if (IsAutoHide)
                {
                    // The callback returns false, so it runs once. The fade-out isn't awaited, so
                    // GrdHolder is hidden straight away.
                    Dispatcher.StartTimer(TimeSpan.FromSeconds(TimeoutSeconds), () =>
                    {
                        if (!this.AnimationIsRunning("FadeTo"))
                        {
                            this.FadeTo(0);
                        }
                        GrdHolder.IsVisible = false;
                        return false;
                    });
                }
            }
        }

        private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
        {
            // Only opacity goes to 0 here; IsVisible and GrdHolder stay true.
            if (!this.AnimationIsRunning("FadeTo"))
            {
                this.FadeTo(0);
            }
        }

        private void GoToSack_OnTapped(object sender, TappedEventArgs e)
        {
            // The request opens the order page, with both option flags true, before the banner
            // fades.
            WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.OrderPage, true, true)));

            if (!this.AnimationIsRunning("FadeTo"))
            {
                this.FadeTo(0);
            }
        }
    }
}
