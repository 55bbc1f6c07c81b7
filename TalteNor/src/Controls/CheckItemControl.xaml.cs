using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

/// <summary>
/// One line of the order on the checkout page: quantity, description and price. ShowOptions also
/// lists the item's own options (its child items) under it; ShowUnavailableInRed draws an item the
/// store cannot make now in red.
/// </summary>
public partial class CheckItemControl : Grid
{
	public static readonly BindableProperty ItemProperty =
		BindableProperty.Create(nameof(Item), typeof(OpenOrderItem), typeof(CheckItemControl),
			propertyChanged: (b, o, n) => ((CheckItemControl)b).ShowAvailability());

	public static readonly BindableProperty ShowOptionsProperty =
		BindableProperty.Create(nameof(ShowOptions), typeof(bool), typeof(CheckItemControl), true);

	public static readonly BindableProperty ShowUnavailableInRedProperty =
		BindableProperty.Create(nameof(ShowUnavailableInRed), typeof(bool), typeof(CheckItemControl), false,
			propertyChanged: (b, o, n) => ((CheckItemControl)b).ShowAvailability());

	public CheckItemControl()
	{
		InitializeComponent();
		// The labels read this control's properties; the row's own context is the order item.
		foreach (var child in Children.OfType<BindableObject>())
			child.BindingContext = this;
	}

	public OpenOrderItem Item
	{
		get => (OpenOrderItem)GetValue(ItemProperty);
		set => SetValue(ItemProperty, value);
	}

	public bool ShowOptions
	{
		get => (bool)GetValue(ShowOptionsProperty);
		set => SetValue(ShowOptionsProperty, value);
	}

	public bool ShowUnavailableInRed
	{
		get => (bool)GetValue(ShowUnavailableInRedProperty);
		set => SetValue(ShowUnavailableInRedProperty, value);
	}

	private void ShowAvailability()
	{
		var color = ShowUnavailableInRed && Item != null && !Item.IsAvailable ? Colors.Red : Colors.Black;
		LblQty.TextColor = color;
		LblDescription.TextColor = color;
		LblPrice.TextColor = color;
	}
}
