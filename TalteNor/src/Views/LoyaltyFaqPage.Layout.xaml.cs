/*
 * Builds the page's visual tree in code. An absolute layout holds a full-size two-row grid: the
 * toolbar sits in the auto-height top row, and a scroll view fills the star-sized bottom row and
 * holds three level cards stacked vertically. InitializeComponent registers the scroll view and
 * toolbar in the page's name scope under their names. BuildLevelCard turns the values for each
 * level into a shadowed card. FindStyle resolves each card's named styles.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using TalteNor.Controls;

namespace TalteNor.Views;

public partial class LoyaltyFaqPage : MyBasePage, IDisposable
{
    private ScrollView ScrollContainer;
    private TalteNorToolbar NowToolbar;

    /// <summary>
    /// These attributes tell nullable analysis that both fields are non-null once this method
    /// returns, so callers need no null checks after construction.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull("NowToolbar")]
    [System.Diagnostics.CodeAnalysis.MemberNotNull("ScrollContainer")]
    private void InitializeComponent()
    {
        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);

        ScrollContainer = new ScrollView { StyleId = "ScrollContainer" };
        NowToolbar = new TalteNorToolbar { StyleId = "NowToolbar" };
        nameScope.RegisterName("ScrollContainer", ScrollContainer);
        nameScope.RegisterName("NowToolbar", NowToolbar);

        BackgroundColor = Colors.White;
        FlowDirection = FlowDirection.LeftToRight;
        Padding = new Thickness(0, 0, 0, 0);

        var cards = new VerticalStackLayout { Margin = new Thickness(0, 5, 0, 20) };

        cards.Children.Add(BuildLevelCard(
            new Thickness(20, 0, 20, 0),
            "adventurershield.png",
            "Level 1",
            "Adventurer",
            Color.FromArgb("#285EA4"),
            "Welcome to snack society ® rewards. Adventurers like you get access to exclusive offers and personalized rewards who knows what treasures you’ll uncover on your journey. Are you up for the challenge?",
            "Level 1 Benifits",
            new[]
            {
                "Reward sharing",
                "Exclusive stickers on packaging",
                "Exclusive mobile ordering packagin"
            }));

        cards.Children.Add(BuildLevelCard(
            new Thickness(20, 20, 20, 0),
            "championshield.png",
            "Level 2",
            "Champion",
            Color.FromArgb("#8D2B65"),
            "Cheers to the Champions. Now that you’re levelled up, you’ll enjoy better offers and rewards. Unlock the next level of Quests and see if you have what it takes to uncover the rarest of treasures.",
            "Level 2 Benifits",
            new[]
            {
                "Reward sharing",
                "Exclusive stickers on packaging",
                "Exclusive mobile ordering packagin",
                "Early access to LTOs",
                "Access to secret merchandise"
            }));

        cards.Children.Add(BuildLevelCard(
            new Thickness(20, 20, 20, 0),
            "legendshield.png",
            "Level 3",
            "Legend",
            Color.FromArgb("#0C1C27"),
            "Cravers like you are few and far between. You’ve joined the ranks of the legendary cravers. From here it’s all about bragging rights. Max out your points and shine the brightest!",
            "Level 3 Benifits",
            new[]
            {
                "Reward sharing",
                "Exclusive stickers on packaging",
                "Exclusive mobile ordering packagin",
                "Early access to LTOs",
                "Access to secret merchandise",
                "Exclusive merch gift via promo code"
            }));

        ScrollContainer.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
        ScrollContainer.VerticalOptions = LayoutOptions.FillAndExpand;
        ScrollContainer.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.IsClippedToBoundsProperty, true);
        Grid.SetRow(ScrollContainer, 1);
        ScrollContainer.Content = cards;

        var toolbarStack = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(toolbarStack, 0);
        toolbarStack.Children.Add(NowToolbar);

        var mainGrid = new Grid
        {
            Padding = new Thickness(0),
            ColumnSpacing = 0,
            RowSpacing = 0,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        AbsoluteLayout.SetLayoutBounds(mainGrid, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(mainGrid, AbsoluteLayoutFlags.All);
        mainGrid.Children.Add(ScrollContainer);
        mainGrid.Children.Add(toolbarStack);

        var root = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        root.Children.Add(mainGrid);

        Content = root;
    }

    /// <summary>
    /// Returns a Border around a five-row, two-column grid in which rows 0 and 1 get no children.
    /// The shield is in column 0, the level and title labels are in column 1 at rows 2 and 3, and
    /// the details fill row 4 across both columns. The margin argument applies to the Border, while
    /// the inner grid always uses its own fixed vertical margin.
    /// </summary>
    private Border BuildLevelCard(Thickness margin, string shieldImage, string level, string title, Color titleColor,
        string description, string benefitsHeading, string[] benefits)
    {
        var cardGrid = new Grid
        {
            Margin = new Thickness(0, 20, 0, 20),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition()
            }
        };

        var shield = new InfoImage
        {
            Margin = new Thickness(20, 0, 0, 0),
            MaximumHeightRequest = 80
        };
        // Spanning rows 2 and 3 keeps the shield beside both the level label and the title label.
        Grid.SetRow(shield, 2);
        Grid.SetRowSpan(shield, 2);
        // The file name string is converted with FFImageLoading's converter and assigned through
        // CachedImage.SourceProperty instead of a Source property.
        shield.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty,
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(shieldImage));
        cardGrid.Children.Add(shield);

        var levelLabel = new BrandonLabel
        {
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.Center,
            Style = FindStyle("LargeLabelBlack"),
            Text = level,
            VerticalTextAlignment = TextAlignment.End
        };
        Grid.SetRow(levelLabel, 2);
        Grid.SetColumn(levelLabel, 1);
        cardGrid.Children.Add(levelLabel);

        // TextTransform uppercases the title when it is displayed, so "Champion" appears as
        // "CHAMPION" in the colour passed for that level.
        var titleLabel = new NarrowUltraLabel
        {
            FontSize = 28,
            HorizontalOptions = LayoutOptions.Center,
            Style = FindStyle("LargeLabelSecondary"),
            Text = title,
            TextColor = titleColor,
            TextTransform = TextTransform.Uppercase
        };
        Grid.SetRow(titleLabel, 3);
        Grid.SetColumn(titleLabel, 1);
        cardGrid.Children.Add(titleLabel);

        var details = new VerticalStackLayout();
        Grid.SetRow(details, 4);
        Grid.SetColumnSpan(details, 2);

        details.Children.Add(new BrandonLabel
        {
            Margin = new Thickness(0, 10, 0, 0),
            HorizontalOptions = LayoutOptions.Start,
            Style = FindStyle("MediumLabelBlack"),
            Text = description,
            VerticalTextAlignment = TextAlignment.End
        });

        details.Children.Add(new BrandonLabel
        {
            Margin = new Thickness(0, 10, 0, 0),
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.Start,
            Style = FindStyle("MediumLabelBlack"),
            Text = benefitsHeading,
            VerticalTextAlignment = TextAlignment.End
        });

        var benefitsGrid = new Grid
        {
            Margin = new Thickness(20, 0, 20, 0),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition()
            }
        };
        // Eight auto-height rows are added whatever the list length. The three cards pass 3, 5 and
        // 6 benefits, so the remaining rows hold no children.
        for (int i = 0; i < 8; i++)
        {
            benefitsGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        }

        // Each benefit takes one row, with the bullet in the auto-width column 0 and the text in
        // column 1. For example, the five Champion items fill rows 0 to 4.
        for (int row = 0; row < benefits.Length; row++)
        {
            var bullet = new BrandonLabel
            {
                Margin = new Thickness(0, 10, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("MediumLabelBlack"),
                Text = "• ",
                VerticalTextAlignment = TextAlignment.Start
            };
            Grid.SetRow(bullet, row);
            Grid.SetColumn(bullet, 0);
            benefitsGrid.Children.Add(bullet);

            var benefit = new BrandonLabel
            {
                Margin = new Thickness(0, 10, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("MediumLabelBlack"),
                Text = benefits[row],
                VerticalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(benefit, row);
            Grid.SetColumn(benefit, 1);
            benefitsGrid.Children.Add(benefit);
        }

        details.Children.Add(benefitsGrid);
        cardGrid.Children.Add(details);

        return new Border
        {
            Margin = margin,
            Style = FindStyle("HomePageBorderStyle"),
            VerticalOptions = LayoutOptions.Start,
            Shadow = new Shadow
            {
                Brush = Brush.Black,
                Opacity = 0.2f,
                Radius = 10f,
                Offset = new Microsoft.Maui.Graphics.Point(10, 10)
            },
            Content = cardGrid
        };
    }

    /// <summary>
    /// Page resources are checked before application resources, so a page-level key with the same
    /// name wins. The method returns null if neither has the key, or if the value found is not a
    /// Style.
    /// </summary>
    private Style FindStyle(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value as Style;
        }
        // Application.Current is checked first because it can be null, and in that case only page
        // resources are searched.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value as Style;
        }
        return null;
    }
}
