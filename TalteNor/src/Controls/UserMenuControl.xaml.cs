namespace TalteNor.Controls;

/// <summary>
/// One entry of a flyout panel's menu: its text and, when ShowImage, an arrow. A tap raises
/// ItemClicked with the text.
/// </summary>
public partial class UserMenuControl : Grid
{
	public static readonly BindableProperty DescriptionProperty =
		BindableProperty.Create(nameof(Description), typeof(string), typeof(UserMenuControl), "",
			propertyChanged: (b, o, n) =>
			{
				var control = (UserMenuControl)b;
				control.LblDescription.Text = (string)n;
				SemanticProperties.SetDescription(control, (string)n);
			});

	public static readonly BindableProperty ShowImageProperty =
		BindableProperty.Create(nameof(ShowImage), typeof(bool), typeof(UserMenuControl), true,
			propertyChanged: (b, o, n) => ((UserMenuControl)b).LblArrow.IsVisible = (bool)n);

	public UserMenuControl()
	{
		InitializeComponent();
	}

	public event EventHandler<string> ItemClicked;

	public string Description
	{
		get => (string)GetValue(DescriptionProperty);
		set => SetValue(DescriptionProperty, value);
	}

	public bool ShowImage
	{
		get => (bool)GetValue(ShowImageProperty);
		set => SetValue(ShowImageProperty, value);
	}

	private void Item_Tapped(object sender, TappedEventArgs e)
	{
		ItemClicked?.Invoke(this, Description);
	}
}
