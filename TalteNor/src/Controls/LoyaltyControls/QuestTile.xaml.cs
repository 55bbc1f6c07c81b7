using TalteNor.CheetahLoyalty.Model;

namespace TalteNor.Controls.LoyaltyControls;

/// <summary>
/// A tile showing one loyalty quest (its image and heading); a tap raises ItemPressed with the
/// quest.
/// </summary>
public partial class QuestTile : ContentView
{
	public static readonly BindableProperty ItemProperty =
		BindableProperty.Create(nameof(Item), typeof(Challenge), typeof(QuestTile));

	public QuestTile()
	{
		InitializeComponent();
		// The tile's own context stays the caller's; its content reads this control's Item.
		controlHolder.BindingContext = this;
	}

	public event EventHandler<Challenge> ItemPressed;

	public Challenge Item
	{
		get => (Challenge)GetValue(ItemProperty);
		set => SetValue(ItemProperty, value);
	}

	private void Tile_Tapped(object sender, TappedEventArgs e)
	{
		if (Item != null)
			ItemPressed?.Invoke(this, Item);
	}
}
