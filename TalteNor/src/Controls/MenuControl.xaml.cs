/*
 * Shows one WebSalesMenuItem as a tappable layout, exposes it to screen readers with a hint built
 * from its description, and on tap plays a short shrink-and-restore animation before raising
 * OnItemPressed with the current item.
 */
using System.Diagnostics.CodeAnalysis;
using FFImageLoading.Maui;
using SolleVia.Mobile.Data.Model;


namespace TalteNor.Controls
{
    public partial class MenuControl : StackLayout
    {
        /// <summary>
        /// Each change of Item runs ItemPropertyChanged, which refreshes the accessibility hint.
        /// </summary>
        public static readonly BindableProperty ItemProperty =
            BindableProperty.Create(nameof(Item),
                typeof(WebSalesMenuItem),
                typeof(MenuControl),
                propertyChanged: ItemPropertyChanged, defaultBindingMode:BindingMode.OneWay);

        /// <summary>
        /// This event is fired when a MenuControl is pressed.
        /// </summary>
        public event EventHandler<WebSalesMenuItem> OnItemPressed;

        public WebSalesMenuItem Item
        {
            get => (WebSalesMenuItem)GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }

        public MenuControl()
        {
            InitializeComponent();

            // The label and image bind to this control instead of the inherited context, so their
            // bindings resolve against Item.
            LblItem.BindingContext = this;
            ImgItem.BindingContext = this;
        }
        
        private static void ItemPropertyChanged(BindableObject bindable,object oldValue,object newValue)
        {
            var item = bindable as MenuControl;

            if (item == null)

                return;

            // Null or non-WebSalesMenuItem values leave the previous hint in place.
            if (newValue != null)
            {
                if (newValue is not WebSalesMenuItem menuItem)
                    return;

                AutomationProperties.SetIsInAccessibleTree(item, true);
                SemanticProperties.SetHint(item,
                    $"{menuItem.tSalesDescription} Menu Item. {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.Click)}");
            }
        }

        private async void TapGestureRecognizer_OnTapped(object sender,TappedEventArgs e)
        {
            // Taps during a running scale animation are dropped, so rapid taps don't stack
            // animations or repeat the event.
            if (this.AnimationIsRunning("ScaleTo"))
                return;

            // Two 50 ms steps, down to half size and back, delay the event by about 100 ms.
            await this.ScaleTo(0.5,50, Easing.CubicInOut);
            await this.ScaleTo(1,50, Easing.Linear);
            
            OnItemPressed?.Invoke(this, Item);
        }
    }
}
