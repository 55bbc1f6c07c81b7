using TalteNor.CheetahLoyalty.Model;

namespace TalteNor.Controls.LoyaltyControls;

/// <summary>
/// A tile showing one loyalty offer or reward (its image and heading); a tap raises ItemPressed
/// with the offer.
/// </summary>
public partial class RewardTile : ContentView
{
	public static readonly BindableProperty ItemProperty =
		BindableProperty.Create(nameof(Item), typeof(Offer), typeof(RewardTile));

	public RewardTile()
	{
		InitializeComponent();
		// The tile's own context stays the caller's; its content reads this control's Item.
		controlHolder.BindingContext = this;
	}

	public event EventHandler<Offer> ItemPressed;

	public Offer Item
	{
		get => (Offer)GetValue(ItemProperty);
		set => SetValue(ItemProperty, value);
	}

	private void Tile_Tapped(object sender, TappedEventArgs e)
	{
		if (Item != null)
			ItemPressed?.Invoke(this, Item);
	}
}
