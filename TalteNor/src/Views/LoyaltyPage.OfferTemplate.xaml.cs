/*
 * Builds, in code, the data template that renders each loyalty offer as a tappable card. The
 * template wraps a grid in a vertical stack layout; the grid holds a framed background, a square
 * image, the title and four detail rows for time of day, days of the week, repeat and expiry. Each
 * detail row is shown or hidden by its own binding. Converters, styles and colours come from
 * FindTemplateResource, which reads the page's resources before the application's. Width bindings
 * use the page as their source, so every card is sized from the page view model's ItemWidth rather
 * than from the offer item.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TalteNor.Helpers;
using TalteNor.Controls;
using FFImageLoading.Forms;
using TalteNor.Classes;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoyaltyPage : MyBasePage, IDisposable
    {
        /// <summary>
        /// Looks in the page's own dictionary first so a page-level entry overrides an
        /// application-wide one with the same key. If the key is in neither, the application
        /// dictionary's indexer is the final lookup, and the caller's cast applies to whatever it
        /// returns.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Icon labels are removed from the accessibility tree, so screen readers skip the glyph
        /// and read only the detail label beside it.
        /// </summary>
        private Label CreateIconLabel(string glyph)
        {
            var label = new Label
            {
                FontAttributes = FontAttributes.None,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = (Style)FindTemplateResource("MaterialIcons"),
                Text = glyph,
                TextColor = Color.Black
            };
            AutomationProperties.SetIsInAccessibleTree(label, false);
            return label;
        }

        /// <summary>
        /// Detail labels stay in the accessibility tree because they carry the text that screen
        /// readers announce for each row.
        /// </summary>
        private Label CreateDetailLabel()
        {
            var label = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                FontAttributes = FontAttributes.None,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Black
            };
            AutomationProperties.SetIsInAccessibleTree(label, true);
            return label;
        }

        /// <summary>
        /// The row index places the layout in the offer grid, and the visibility binding lets a
        /// converter hide the whole row, icon included, when its data is absent.
        /// </summary>
        private StackLayout CreateDetailRow(int row, Thickness margin, BindingBase visibility)
        {
            var layout = new StackLayout
            {
                Margin = margin,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            layout.SetBinding(VisualElement.IsVisibleProperty, visibility);
            Grid.SetRow(layout, row);
            return layout;
        }

        private DataTemplate CreateOfferTemplate()
        {
            // The factory runs each time the list needs a new item view, so each card gets its own
            // controls, bindings and tap recogniser.
            return new DataTemplate(() =>
            {
                var root = new StackLayout { StyleId = "Test" };
                // Builds the card's help text from the item's Title through the accessibility
                // converter and then wraps the result in the "Loyalty Offer {0}" format.
                root.SetBinding(AutomationProperties.HelpTextProperty, new Binding("Title",
                    converter: (IValueConverter)FindTemplateResource("AccessibilityHelpConverter"),
                    converterParameter: "1",
                    stringFormat: "Loyalty Offer {0}"));
                AutomationProperties.SetIsInAccessibleTree(root, true);
                root.SetBinding(AutomationProperties.NameProperty, new Binding("Title", stringFormat: ". {0}"));

                // Taps anywhere on the card are routed to OfferTapped_Tapped.
                var offerTapped = new TapGestureRecognizer();
                offerTapped.Tapped += OfferTapped_Tapped;
                root.GestureRecognizers.Add(offerTapped);

                var grid = new Grid
                {
                    Padding = new Thickness(5),
                    ColumnSpacing = 0,
                    RowSpacing = 0
                };
                // The binding source is the page itself, so the path reads the page view model's
                // ItemWidth instead of a property on the offer item.
                grid.SetBinding(VisualElement.WidthRequestProperty, new Binding("BindingContext.ItemWidth", source: this));
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Only the title row uses a star height, so it takes whatever vertical space the
                // auto-sized image and detail rows leave over.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var frame = new Frame
                {
                    BorderColor = (Color)FindTemplateResource("SecondaryColor"),
                    CornerRadius = 0
                };
                Grid.SetRowSpan(frame, 7);
                // Binding to "." passes the whole offer to the converter, which chooses the card
                // background from the offer rather than from a single property.
                frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding(".",
                    converter: (IValueConverter)FindTemplateResource("LoyaltyOfferActiveColorConverter")));
                grid.Children.Add(frame);

                var image = new CachedImage
                {
                    Margin = new Thickness(1),
                    Aspect = Aspect.AspectFit,
                    DownsampleToViewSize = true
                };
                Grid.SetRow(image, 0);
                AutomationProperties.SetIsInAccessibleTree(image, false);
                image.BindingContextChanged += CachedImage_BindingContextChanged;
                // Height and width are both bound to ItemWidth, so the image area is square. For
                // example, an ItemWidth of 150 requests a 150 by 150 image.
                image.SetBinding(VisualElement.HeightRequestProperty, new Binding("BindingContext.ItemWidth", source: this));
                image.SetBinding(CachedImage.SourceProperty, "ImageUrl");
                image.SetBinding(VisualElement.WidthRequestProperty, new Binding("BindingContext.ItemWidth", source: this));
                grid.Children.Add(image);

                var titleLabel = new Label
                {
                    Margin = new Thickness(10, 5, 10, 10),
                    FontAttributes = FontAttributes.None,
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                    TextColor = Color.Black
                };
                Grid.SetRow(titleLabel, 1);
                AutomationProperties.SetIsInAccessibleTree(titleLabel, true);
                titleLabel.SetBinding(Label.TextProperty, "Title");
                grid.Children.Add(titleLabel);

                // The row appears only when DailyStartTime passes the null-visibility converter.
                var timeRow = CreateDetailRow(2, new Thickness(10, 0, 10, 5), new Binding("DailyStartTime",
                    converter: (IValueConverter)FindTemplateResource("NullVisibilityConverter")));
                timeRow.Padding = new Thickness(0);
                timeRow.Children.Add(CreateIconLabel("\uDB80\uDD50"));
                var timeLabel = CreateDetailLabel();
                // The spoken help text and the visible text come from separate converters, each of
                // which receives the whole offer.
                timeLabel.SetBinding(AutomationProperties.HelpTextProperty, new Binding(".",
                    converter: (IValueConverter)FindTemplateResource("LoyaltyTimeOfDayConverterAccessibilityText")));
                timeLabel.SetBinding(Label.TextProperty, new Binding(".",
                    converter: (IValueConverter)FindTemplateResource("LoyaltyTimeOfDayConverter")));
                timeRow.Children.Add(timeLabel);
                grid.Children.Add(timeRow);

                // This row's visibility depends on the whole offer passing through the
                // days-of-week converter, not on a single property.
                var daysRow = CreateDetailRow(3, new Thickness(10, 0, 10, 5), new Binding(".",
                    converter: (IValueConverter)FindTemplateResource("DaysOfTheWeekEmptyVisabilityConverter")));
                daysRow.Padding = new Thickness(0);
                daysRow.Children.Add(CreateIconLabel("\uDB80\uDCEE"));
                var daysLabel = CreateDetailLabel();
                daysLabel.SetBinding(Label.TextProperty, new Binding(".",
                    converter: (IValueConverter)FindTemplateResource("LoyaltyDaysOfTheWeekConverter")));
                daysRow.Children.Add(daysLabel);
                grid.Children.Add(daysRow);

                var repeatRow = CreateDetailRow(4, new Thickness(10, 0, 10, 5), new Binding(".",
                    converter: (IValueConverter)FindTemplateResource("RepeatOfferVisable")));
                repeatRow.Children.Add(CreateIconLabel("\uDB82\uDD9B"));
                // A nested vertical stack puts the fixed caption above the day count, beside a
                // single icon.
                var repeatText = new StackLayout { Spacing = 0 };
                var repeatLabel = CreateDetailLabel();
                repeatLabel.Text = "Repeating offer.";
                repeatText.Children.Add(repeatLabel);
                var repeatDaysLabel = CreateDetailLabel();
                // The string format turns RepeatDaysNumber into text. For example, a value of 3 is
                // shown as "Available in 3 days".
                repeatDaysLabel.SetBinding(Label.TextProperty, new Binding("RepeatDaysNumber", stringFormat: "Available in {0} days"));
                repeatText.Children.Add(repeatDaysLabel);
                repeatRow.Children.Add(repeatText);
                grid.Children.Add(repeatRow);

                // The expiry row is hidden by the null-visibility converter when EndDate is
                // absent, so the date format below applies only to offers that have one.
                var expiryRow = CreateDetailRow(5, new Thickness(10, 0, 10, 10), new Binding("EndDate",
                    converter: (IValueConverter)FindTemplateResource("NullVisibilityConverter")));
                expiryRow.Padding = new Thickness(0);
                expiryRow.Children.Add(CreateIconLabel("\uDB84\uDFAB"));
                var expiryLabel = CreateDetailLabel();
                // The format shows EndDate as a two-digit month, day and year after the word
                // "Expires".
                expiryLabel.SetBinding(Label.TextProperty, new Binding("EndDate", stringFormat: "Expires {0:MM/dd/yy}"));
                expiryRow.Children.Add(expiryLabel);
                grid.Children.Add(expiryRow);

                root.Children.Add(grid);
                return root;
            });
        }
    }
}
