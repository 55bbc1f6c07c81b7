/*
 * A list row whose label is bound to Text and whose background shows IsSelected: silver when
 * selected, transparent otherwise. The colour is applied in the property-changed callback, not in
 * the setter, so bindings that update IsSelected also recolour the row.
 */
namespace TalteNor.Controls;

public partial class ListItemControl
{
	public ListItemControl()
	{
		InitializeComponent();
		LblText.BindingContext = this;
	}

	public static readonly BindableProperty TextProperty =
		BindableProperty.Create(nameof(Text), typeof(string), typeof(ListItemControl), defaultValue: "", defaultBindingMode: BindingMode.OneWay);

	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	public static readonly BindableProperty IsSelectedProperty =
	BindableProperty.Create(
		propertyName: nameof(IsSelected),
		returnType: typeof(bool),
		declaringType: typeof(ListItemControl),
		defaultValue: false,
		defaultBindingMode: BindingMode.OneWay,
		propertyChanged: IsSelectedPropertyChanged);

	public bool IsSelected
	{
		get => (bool)GetValue(IsSelectedProperty);
		set => SetValue(IsSelectedProperty, value);
	}

	private static void IsSelectedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var control = (ListItemControl)bindable;

		if (control != null)
		{
			var newBackgroundColor = (bool)newValue;

			// The background is reset first, so changing IsSelected from true to false clears the
			// silver highlight.
			control.BackgroundColor = Colors.Transparent;

			if (newBackgroundColor)
			{
				control.BackgroundColor = Colors.Silver;
			}
		}
	}
}
