namespace TalteNor.Controls.LoyaltyControls;

/// <summary>
/// Two options side by side, one of them selected (the first to begin with). Option1Selected tells
/// which; SelectedIndexChanged gives the index (0 or 1) of the option picked.
/// </summary>
public partial class SelectionMenu : Grid
{
	public static readonly BindableProperty Option1Property =
		BindableProperty.Create(nameof(Option1), typeof(string), typeof(SelectionMenu), "",
			propertyChanged: (b, o, n) => ((SelectionMenu)b).btnOption1.Text = (string)n);

	public static readonly BindableProperty Option2Property =
		BindableProperty.Create(nameof(Option2), typeof(string), typeof(SelectionMenu), "",
			propertyChanged: (b, o, n) => ((SelectionMenu)b).btnOption2.Text = (string)n);

	public static readonly BindableProperty Option1SelectedProperty =
		BindableProperty.Create(nameof(Option1Selected), typeof(bool), typeof(SelectionMenu), true,
			propertyChanged: (b, o, n) => ((SelectionMenu)b).ShowSelection());

	public SelectionMenu()
	{
		InitializeComponent();
		ShowSelection();
	}

	public event EventHandler<int> SelectedIndexChanged;

	public string Option1
	{
		get => (string)GetValue(Option1Property);
		set => SetValue(Option1Property, value);
	}

	public string Option2
	{
		get => (string)GetValue(Option2Property);
		set => SetValue(Option2Property, value);
	}

	public bool Option1Selected
	{
		get => (bool)GetValue(Option1SelectedProperty);
		set => SetValue(Option1SelectedProperty, value);
	}

	private void Option1_Clicked(object sender, EventArgs e) => Select(true);

	private void Option2_Clicked(object sender, EventArgs e) => Select(false);

	private void Select(bool option1)
	{
		Option1Selected = option1;
		SelectedIndexChanged?.Invoke(this, option1 ? 0 : 1);
	}

	/// <summary>
	/// The selected option is drawn in the primary style, the other in the secondary.
	/// </summary>
	private void ShowSelection()
	{
		if (btnOption1 == null) return;
		btnOption1.Style = FindStyle(Option1Selected ? "MediumButtonPrimary" : "MediumButtonSecondary");
		btnOption2.Style = FindStyle(Option1Selected ? "MediumButtonSecondary" : "MediumButtonPrimary");
	}

	private static Style FindStyle(string key) =>
		Application.Current?.Resources.TryGetValue(key, out var style) == true ? style as Style : null;
}
