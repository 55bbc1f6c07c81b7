/*
 * A MAUI check box built on a StackLayout, with the tick image inside GridTick and the label area
 * in GridDescription. Tapping the image flips IsChecked, and the IsChecked change callback swaps
 * the image, rebuilds the accessibility hint and raises OnCheckChanged. The image is replaced
 * rather than updated, so each new image gets its own tap recognizer wired to the same handler.
 * Changes to Text also refresh the hint, and CheckBoxOnLeft and CheckButtonSize move and resize
 * the tick grid. With IsMultipleUse set, the box works one way: taps can only check it, and the
 * event reports only true.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using TalteNor.Controls;
using Microsoft.Maui.Devices;


namespace TalteNor.Controls
{
    public partial class  CustomCheckBox: StackLayout
    {
        /// <summary>
        /// Raised from CheckPropertyChanged with the new checked state. When IsMultipleUse is true
        /// it is raised only with true, so handlers never see an uncheck in that mode.
        /// </summary>
        public event EventHandler<bool> OnCheckChanged;

        public CustomCheckBox()
        {
            try
            {
                InitializeComponent();

                TextStyle = (Style)Application.Current.Resources["SubHeaderLabelBlack"];

                // Lets bindings declared on GridDescription and its children read this control's
                // bindable properties, such as Text and TextStyle.
                GridDescription.BindingContext = this;

                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    _checkButtonSize = 45;
                }

              
                // Setting a value runs CheckButtonSizeChanged, which sizes the tick grid to 30
                // high and 36 wide. Change callbacks do not run for a property's default, so
                // without this set GridTick would keep its XAML size.
                CheckButtonSize = 30;


                // IsChecked starts false and its callback does not run for the default value, so
                // the first unchecked image and its tap recognizer are built here. Every later
                // image is built in CheckPropertyChanged.
                var image = new LocalInfoImage()
                {
                    Source = "tickboxunselected.png",
                    Aspect = Aspect.Fill,
                };

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += TapGestureRecognizer_OnTapped;
                image.GestureRecognizers.Add(tapGestureRecognizer);
                GridTick.Children.Add(image);


            }
            catch (Exception)
            {
                throw;
            }
        }

        public static readonly BindableProperty AccessibilityTextProperty = BindableProperty.Create(
            nameof(AccessibilityText), typeof(string), typeof(CustomCheckBox), string.Empty,BindingMode.OneWay);

        public string AccessibilityText
        {
            get => (string)GetValue(AccessibilityTextProperty);
            set => SetValue(AccessibilityTextProperty, value);
        }

        public static readonly BindableProperty CheckboxTextAlignmentProperty = BindableProperty.Create(
            nameof(CheckboxTextAlignment), typeof(TextAlignment), typeof(CustomCheckBox), default(TextAlignment),BindingMode.OneWay);

        public TextAlignment CheckboxTextAlignment
        {
            get => (TextAlignment)GetValue(CheckboxTextAlignmentProperty);
            set => SetValue(CheckboxTextAlignmentProperty, value);
        }

        /// <summary>
        /// Determines the height and width of the check button
        /// default = 55. Length to feel comfordable for elder people to use
        /// </summary>
        private static double _checkButtonSize = 55;

        /// <summary>
        /// The default comes from _checkButtonSize, read once when this static field is
        /// initialized.
        /// </summary>
        public static readonly BindableProperty CheckButtonSizeProperty = BindableProperty.Create(
            nameof(CheckButtonSize), typeof(double), typeof(CustomCheckBox), _checkButtonSize, propertyChanged: CheckButtonSizeChanged,
            defaultBindingMode: BindingMode.OneWay);

        private static void CheckButtonSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var checkBox = bindable as CustomCheckBox;
            var newSize = (double)newValue;
            var oldSize = (double)oldValue;

            if (checkBox != null)
            {
                // The tick grid is kept slightly wider than tall. For example, a size of 55 gives
                // a height of 55 and a width of 61.
                checkBox.GridTick.HeightRequest = newSize;
                //added extra width to make it more elongated
                checkBox.GridTick.WidthRequest = newSize +6;
            }
        }

        public double CheckButtonSize
        {
            get => (double)GetValue(CheckButtonSizeProperty);
            set => SetValue(CheckButtonSizeProperty, value);
        }


        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(
            nameof(FontAttributes), typeof(FontAttributes), typeof(CustomCheckBox), default(FontAttributes),BindingMode.OneWay);

        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }
    



        public static readonly BindableProperty TextStyleProperty = BindableProperty.Create(
            nameof(TextStyle), typeof(Style), typeof(CustomCheckBox), default(Style),BindingMode.OneWay);

        public Style TextStyle
        {
            get => (Style)GetValue(TextStyleProperty);
            set => SetValue(TextStyleProperty, value);
        }



        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            nameof(IsChecked), typeof(bool), typeof(CustomCheckBox), false, propertyChanged: CheckPropertyChanged,
            defaultBindingMode: BindingMode.OneWay);

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        private static void CheckPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var checkBox = bindable as CustomCheckBox;

            if (checkBox == null)
            {
                return;
            }

            var newIsChecked = (bool)newValue;
            var oldIsChecked = (bool)oldValue;

            // Limits the hint rebuild, image swap and event to real changes of state.
            if (newIsChecked != oldIsChecked)
            {              
                // Builds a spoken hint such as "Accept Checkbox. Checked", which reads the current
                // Text.
                var accessibilityText = checkBox.Text + " Checkbox. ";
                if (newIsChecked)
                {
                    accessibilityText += "Checked";
                }
                else
                {
                    accessibilityText += "Not Checked";
                }
                AutomationProperties.SetIsInAccessibleTree(checkBox, true);
                SemanticProperties.SetHint(checkBox, accessibilityText);

                // Clearing first means GridTick holds exactly one image, and the old image leaves
                // together with its recognizer.
                checkBox.GridTick.Children.Clear();

                if (!newIsChecked)
                {
                    var imageUnselected = new LocalInfoImage()
                    {
                        Source = "tickboxunselected.png",
                        Aspect = Aspect.Fill,
                    };
                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.Tapped += checkBox.TapGestureRecognizer_OnTapped;
                    imageUnselected.GestureRecognizers.Add(tapGestureRecognizer);
                    checkBox.GridTick.Children.Add(imageUnselected);
                }
                else
                {
                    var imageSelected = new LocalInfoImage()
                    {
                        Source = "tickboxselected.png",
                        Aspect = Aspect.Fill,
                    };
                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.Tapped += checkBox.TapGestureRecognizer_OnTapped;
                    imageSelected.GestureRecognizers.Add(tapGestureRecognizer);
                    checkBox.GridTick.Children.Add(imageSelected);
                }

                // In multiple-use mode, a clear made from code still swaps the image and updates
                // the hint, but it raises no event.
                if (checkBox.IsMultipleUse)
                {
                    if (newIsChecked)
                    {
                        checkBox.OnCheckChanged?.Invoke(checkBox, true);
                    }
                }
                else
                {
                    checkBox.OnCheckChanged?.Invoke(checkBox, newIsChecked);
                }
            }
        }

        public static readonly BindableProperty CheckBoxOnLeftProperty = BindableProperty.Create(
            nameof(CheckBoxOnLeft), typeof(bool), typeof(CustomCheckBox), false, propertyChanged: CheckBoxOnLeftPropertyChanged,
            defaultBindingMode: BindingMode.OneWay);

        public bool CheckBoxOnLeft
        {
            get => (bool)GetValue(CheckBoxOnLeftProperty);
            set => SetValue(CheckBoxOnLeftProperty, value);
        }

        private static void CheckBoxOnLeftPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            //Checks if the checkbox should be on the left or right
            var checkBox = bindable as CustomCheckBox;
            if (checkBox == null)
            {
                return;
            }
            var checkBoxOnLeft = (bool)newValue;
            var oldCheckBoxOnLeft = (bool)oldValue;

            // The tick column is sized to its content (Auto), and the text column takes the
            // remaining width (Star). This needs GridDescription to define at least two columns.
            // The callback does not run for the default false, so the right-hand layout comes from
            // the XAML until this property is set.
            if (checkBoxOnLeft)
            {
                checkBox.GridDescription.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
                checkBox.GridDescription.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);

                Grid.SetColumn(checkBox.TextHolder, 1);
                Grid.SetColumn(checkBox.GridTick,0);
            }
            else
            {
                checkBox.GridDescription.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                checkBox.GridDescription.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Auto);

                Grid.SetColumn(checkBox.TextHolder, 0);
                Grid.SetColumn(checkBox.GridTick, 1);
            }
        }
        public static readonly BindableProperty IsMultipleUseProperty = BindableProperty.Create(
            nameof(IsMultipleUse), typeof(bool), typeof(CustomCheckBox), defaultValue: false,BindingMode.OneWay);

        //If multiple use, a tap only sets IsChecked to true and never clears it
        public bool IsMultipleUse
        {
            get => (bool)GetValue(IsMultipleUseProperty);
            set => SetValue(IsMultipleUseProperty, value);
        }
        

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(CustomCheckBox), string.Empty, BindingMode.OneWay,
            propertyChanged:TextPropertyChanged);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        //Updates the accessibility text when the text changes
        private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            try
            {
                var checkBox = bindable as CustomCheckBox;
                if (checkBox == null)
                {
                    return;
                }

                // Uses the same format as CheckPropertyChanged, but takes the new text and reads
                // the current IsChecked, because only the label changed. With Text "Accept" and
                // IsChecked false, it gives "Accept Checkbox. Not Checked".
                var accessibilityText = newValue.ToString() + " Checkbox. ";
                if (checkBox.IsChecked)
                {
                    accessibilityText += "Checked";
                }
                else
                {
                    accessibilityText += "Not Checked";
                }
                AutomationProperties.SetIsInAccessibleTree(checkBox, true);
                SemanticProperties.SetHint(checkBox, accessibilityText);
            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// Tap handler shared by every tick image that CheckPropertyChanged and the constructor
        /// create. It only sets IsChecked; the image swap and the event follow from the property
        /// callback.
        /// </summary>
        private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
        {
            // In single-use mode, every tap toggles the state: false becomes true, then true
            // becomes false.
            if (IsMultipleUse == false)
            {
                IsChecked = !IsChecked;
            }
            else
            {
                // In multiple-use mode, a tap on an already checked box does nothing, so the box
                // can only be cleared from code.
                if (IsChecked == false)
                {
                    IsChecked = !IsChecked;
                }
            }
        }
    }
}
