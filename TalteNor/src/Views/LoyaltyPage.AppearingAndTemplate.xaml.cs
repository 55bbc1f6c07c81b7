/*
 * Tracks whether the loyalty page is on screen and builds the item template for its advert list.
 * The constructor inflates the XAML and then calls loadData, so loading starts before the page
 * first appears. OnAppearing and OnDisappearing flip screenIsVisible for the rest of the class to
 * read. The template gives each item a tappable stack holding a framed grid with an image and a
 * title label, bound to the item's ImageUrl and Title.
 */
using System;
using Newtonsoft.Json;
using TalteNor.Helpers;
using TalteNor.Mobile.Service;
using TalteNor.Mobile.Service.jsonMembershipClasses;
using TalteNor.Models;
using TalteNor.Views.SubViews;
using static TalteNor.Mobile.Service.jsonMembershipClasses.stampGenClasses;
using static TalteNor.Mobile.Service.jsonMembershipClasses.visitsGenClasses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using TalteNor.Mobile.Service.jsonMenuClasses;
using static TalteNor.Mobile.Service.jsonAdvertClasses.manyAdvertsClasses;
using FFImageLoading.Forms;
using BindingMode = Xamarin.Forms.BindingMode;
using SolleVia.Mobile.Data.Model;
using SolleVia.Mobile.Data.Model.Client;

namespace TalteNor.Views
{
    public partial class LoyaltyPage : MyBasePage, IDisposable
    {
        

		bool isPopulatingCards;
        /// <summary>
        /// Stays false until the first OnAppearing, and goes back to false whenever the page leaves
        /// the screen.
        /// </summary>
        bool screenIsVisible;

        public LoyaltyPage ()
        {
			InitializeComponent ();

            // Runs after InitializeComponent, so the elements declared in XAML already exist when
            // loading begins.
            loadData();
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			screenIsVisible = true;
            // Reapplied on every appearance, so the bar stays hidden each time the page is shown
            // again.
            NavigationPage.SetHasNavigationBar(thisPage(), false);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			screenIsVisible = false;
		}

		private DataTemplate LoadDataTemplate()
		{
			// The factory runs once for each realized item, so every item gets its own views and
			// its own tap recognizer.
			return new DataTemplate(() =>
			{
				StackLayout stack = new StackLayout();
				// Both the help text and the accessible name come from the item's Title, through
				// the given format strings.
				stack.SetBinding(AutomationProperties.HelpTextProperty, new Binding("Title", BindingMode.Default,
                    new AccessibilityHelpConverter(), "1", "Loyalty Advertisement {0}", null));
				stack.SetBinding(AutomationProperties.NameProperty, new Binding("Title", BindingMode.Default,
                    null, null, ". {0}", null));

				var tapGesture = new TapGestureRecognizer();
				tapGesture.Tapped += AdvertTapped_Tapped;
				stack.GestureRecognizers.Add(tapGesture);

				Grid mainGrid = new Grid();
				// The binding source is pageName, so ItemWidth is read from that element's
				// BindingContext rather than from the item, giving all items one shared width.
				mainGrid.SetBinding(VisualElement.WidthRequestProperty, new Binding("BindingContext.ItemWidth", BindingMode.Default,
                    null, null, null, pageName));
				mainGrid.Padding = 5;
				mainGrid.ColumnSpacing = 0;
				mainGrid.RowSpacing = 0;



				// The grid has seven rows; only row 1 is star-sized, so the title label takes
				// whatever height the auto rows leave.
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });
				mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });


				var frame = new Frame();
				frame.BorderColor = (Color)(Application.Current as App).Resources["SecondaryColor"];
				// The frame spans all seven rows and is added first, so it draws the border behind
				// the image and the label.
				Grid.SetRowSpan(frame, 7);

				frame.BackgroundColor = Color.White;
				frame.CornerRadius = 0;
				mainGrid.Children.Add(frame);

				var image = new CachedImage();
				Grid.SetRow(image, 0);
				image.Margin = 1;

				image.Aspect = Aspect.AspectFit;
                AutomationProperties.SetIsInAccessibleTree(image, false);

				image.BindingContextChanged += CachedImage_BindingContextChanged;
               
				image.DownsampleToViewSize = true;
                // Height and width are both bound to ItemWidth, so the image area is square, and
                // AspectFit keeps the whole picture inside it.
                image.SetBinding(VisualElement.HeightRequestProperty, new Binding("BindingContext.ItemWidth", BindingMode.Default,
                    null, null, null, pageName));

                image.SetBinding(CachedImage.SourceProperty, new Binding("ImageUrl"));

                image.SetBinding(VisualElement.WidthRequestProperty, new Binding("BindingContext.ItemWidth", BindingMode.Default,
                   null, null, null, pageName));

				mainGrid.Children.Add(image);



                var recordLabel = new Label
                {
                    Margin = new Thickness(10, 5, 10, 0),
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
					FontAttributes = FontAttributes.None,
				};
                // The label stays in the accessibility tree, while the image was removed from it
                // above, so screen readers announce only the title.
                AutomationProperties.SetIsInAccessibleTree(recordLabel, true);

                Grid.SetRow(recordLabel, 1);
				
				recordLabel.SetBinding(Label.TextProperty, "Title");
				recordLabel.TextColor = Color.Black;
                mainGrid.Children.Add(recordLabel);
				stack.Children.Add(mainGrid);
				return stack;
			});
		}
	}
}
