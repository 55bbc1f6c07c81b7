/*
 * Shows an offer as a tile whose XAML binds to the control itself, reading the offer from its
 * bindable Item property.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TileOffer : StackLayout
    {
        public static readonly BindableProperty ItemProperty = BindableProperty.Create("Item", typeof(ValralioOffer), typeof(TileOffer), null, BindingMode.OneWay);

        public TileOffer()
        {
            InitializeComponent();
            // Makes XAML binding paths such as Item resolve on this control rather than on an
            // inherited context.
            this.BindingContext = this;
        }

        public ValralioOffer Item
        {
            get { return (ValralioOffer)GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }
    }
}
