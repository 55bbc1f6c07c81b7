/*
 * Builds the checkout page in code: pickup and delivery sections shown through the IsDeliveryOrder
 * converter, payment buttons wired to page handlers, and translucent overlays shown while IsBusy
 * or PaymentInProgress is set.
 */
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using TalteNor.Controls;
using System;

namespace TalteNor.Views;

public partial class CheckoutPaymentPage : MyBasePage, IDisposable
{
    private CustomCheckBox chkAllowUber;
    private StackLayout ctrlNoneDelivery;
    private StackLayout PickupDateTimeHolder;
    private StackLayout StoreHolder;
    private StackLayout ctrlDelivery;
    private TipControl tipControl;
    private Grid grdTotals;
    private TalteNorToolbar NowToolbar;
    private ScrollView ScrollContainer;
    private Grid StackApple;
    private LocalInfoImage ImgApple;
    private Grid AppleOrHolder;
    private NarrowUltraButton ImgPayPall;
    private NarrowUltraButton PayAtStoreButton;

    /// <summary>
    /// PLACE ORDER stays disabled until chkAllowUber is checked, and the overlays are added last so
    /// they draw above the form.
    /// </summary>
    private void InitializeComponent()
    {
        var orderConsolidationConverter = new OrderConsolidationConverter();
        var isDeliveryOrder = new IsDeliveryOrder();
        Resources = new ResourceDictionary
        {
            { "OrderConsolidationConverter", orderConsolidationConverter },
            { "IsDeliveryOrder", isDeliveryOrder },
        };

        AutomationProperties.SetIsInAccessibleTree(this, true);
        BackgroundColor = Colors.White;
        FlowDirection = FlowDirection.LeftToRight;
        Padding = new Thickness(0, 0, 0, 0);

        chkAllowUber = new CustomCheckBox
        {
            Margin = new Thickness(0, 0, 0, 30),
            CheckBoxOnLeft = true,
            FontAttributes = FontAttributes.None,
            Text = "By checking the box, you agree to share your name, email and other information with Uber for delivery.",
            TextStyle = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"),
            VerticalOptions = LayoutOptions.Start,
        };
        AutomationProperties.SetIsInAccessibleTree(chkAllowUber, true);
        chkAllowUber.OnCheckChanged += chkAllowUber_OnCheckChanged;

        var payAppleTap = new TapGestureRecognizer();
        payAppleTap.Tapped += PayAppleTapped;

        ctrlNoneDelivery = new StackLayout
        {
            Padding = new Thickness(0),
            BackgroundColor = Colors.White,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Start,
            Children =
            {
                new NarrowUltraLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("LargeLabelSecondary"), Text = "READY TO SUBMIT" },
                new NarrowUltraLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("LargeLabelSecondary"), Text = "YOUR CRAVE?" },
                (PickupDateTimeHolder = new StackLayout
                {
                    Padding = new Thickness(20, 20, 20, 0),
                    Spacing = 0,
                    Children =
                    {
                        new BrandonLabel { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SubHeaderLabelBlack"), Text = "PICKUP" },
                        new BrandonLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SmallLabelBlack") }.Bind(BrandonLabel.TextProperty, "ScheduleDateTime", stringFormat: "DATE: {0:dddd, MMMM dd}"),
                        new BrandonLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SmallLabelBlack") }.Bind(BrandonLabel.TextProperty, "ScheduleDateTime", stringFormat: "TIME: {0:h:mm tt}"),
                    }
                }).Invoke(v => AutomationProperties.SetIsInAccessibleTree(v, true)),
                (StoreHolder = new StackLayout
                {
                    Padding = new Thickness(20, 10, 20, 20),
                    Spacing = 0,
                    Children =
                    {
                        new BrandonLabel { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SubHeaderLabelBlack"), Text = "SELECTED CASTLE" },
                        new BrandonLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SmallLabelBlack") }.Bind(BrandonLabel.TextProperty, "AddressLine1", stringFormat: "Address: {0}"),
                        new BrandonLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SmallLabelBlack") }.Bind(BrandonLabel.TextProperty, "AddressLine2"),
                        new BrandonLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("SmallLabelBlack") }.Bind(BrandonLabel.TextProperty, "SelectedSalesArea", stringFormat: "Pickup Location: {0}"),
                    }
                }).Invoke(v => AutomationProperties.SetIsInAccessibleTree(v, true)),
            }
        }
        .Bind(VisualElement.IsVisibleProperty, "OrderType", converter: isDeliveryOrder, converterParameter: "!")
        .Invoke(v =>
        {
            AutomationProperties.SetIsInAccessibleTree(v, true);
            SemanticProperties.SetHint(v, "Ready to submit your crave");
        });

        ctrlDelivery = new StackLayout
        {
            Padding = new Thickness(0),
            BackgroundColor = Colors.White,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Start,
            Children =
            {
                new NarrowUltraLabel { Style = AppResourceExtensions.GetResource<Style>("LargeLabelSecondary"), Text = "REVIEW YOUR ORDER", FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Center },
                new BrandonLabel { Margin = new Thickness(0,10,0,0), Style = AppResourceExtensions.GetResource<Style>("MediumLabelSecondary"), Text = "Delivery Tip", FontAttributes = FontAttributes.Bold },
                new BrandonLabel
                {
                    Margin = new Thickness(0,5,0,5),
                    Style = AppResourceExtensions.GetResource<Style>("SmallLabelBlack"),
                    Text =  "Delivery people are critical to our communities. Add a tip to say thanks.",
                    FontAttributes = FontAttributes.None,
                },
                (tipControl = new TipControl())
                    .Bind(TipControl.OrderValueProperty, "SubTotal")
                    .Bind(TipControl.TipValueProperty, "TipTotal", BindingMode.TwoWay),
                new StackLayout
                {
                    Margin = new Thickness(0,10,0,0),
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Children =
                {
                    new BrandonLabel
                    {
                        Margin = new Thickness(0,0,0,0),
                        Style = AppResourceExtensions.GetResource<Style>("MediumLabelSecondary"),
                        Text = "Delivered with ",
                    }.Invoke(v => AutomationProperties.SetIsInAccessibleTree(v, true)),
                    new BrandonLabel { Style = AppResourceExtensions.GetResource<Style>("MediumLabelSecondary"), Text = "Uber", FontAttributes = FontAttributes.Bold }.Invoke(v => AutomationProperties.SetIsInAccessibleTree(v, true))
                }
                },
                //line
                new BoxView { Margin = new Thickness(0,5,0,0), Style = (Style)Application.Current.Resources["SecondaryBgStyle"], HeightRequest = 2, HorizontalOptions = LayoutOptions.FillAndExpand, },
                (grdTotals = new Grid
                {
                    Margin = new Thickness(0,5,0,0),
                    ColumnDefinitions =
                {
                    new ColumnDefinition{ Width = GridLength.Star},
                    new ColumnDefinition{ Width = GridLength.Auto},
                },
                    RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                },
                    Children =
                {
                    new BrandonLabel {Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), Text = "Subtotal"}.Row(0).Column(0),
                    new BrandonLabel {Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), Text = "Delivery Fee"}.Row(1).Column(0),
                    new BrandonLabel {Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), Text = "Delivery Tip"}.Row(2).Column(0),
                    new BrandonLabel {Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), Text = "Tax"}.Row(3).Column(0),
                    new BrandonLabel { Margin = new Thickness(0,5,0,0),Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), Text = "Total", FontAttributes = FontAttributes.Bold}.Row(6).Column(0),
                    new BoxView { Margin = new Thickness(0,-12,0,0), Style = (Style)Application.Current.Resources["SecondaryBgStyle"], HeightRequest = 2, HorizontalOptions = LayoutOptions.FillAndExpand }.Row(5).Column(0).ColumnSpan(2),
                    new BrandonLabel{Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), HorizontalTextAlignment = Microsoft.Maui.TextAlignment.End}.Bind(BrandonLabel.TextProperty, "SubTotal", stringFormat:"{0:0.00}").Row(0).Column(1),
                    new BrandonLabel{Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), HorizontalTextAlignment = Microsoft.Maui.TextAlignment.End}.Bind(BrandonLabel.TextProperty, "DeliveryTotalNet", stringFormat:"{0:0.00}").Row(1).Column(1),
                    new BrandonLabel{Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), HorizontalTextAlignment = Microsoft.Maui.TextAlignment.End}.Bind(BrandonLabel.TextProperty, "TipTotal", stringFormat:"{0:0.00}").Row(2).Column(1),
                    new BrandonLabel{Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), HorizontalTextAlignment = Microsoft.Maui.TextAlignment.End}.Bind(BrandonLabel.TextProperty, "TaxTotalWithTipTax", stringFormat:"{0:0.00}").Row(3).Column(1),
                    new BrandonLabel { Margin = new Thickness(0,5,0,0),Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = Microsoft.Maui.TextAlignment.End}.Bind(BrandonLabel.TextProperty, "OrderTotal", stringFormat:"{0:0.00}").Row(6).Column(1),
                }
                }),
                new BoxView { Margin = new Thickness(0,2,0,10), Style = (Style)Application.Current.Resources["SecondaryBgStyle"], HeightRequest = 2, HorizontalOptions = LayoutOptions.FillAndExpand, },

                chkAllowUber
                
            }
        }
        .Bind(VisualElement.IsVisibleProperty, "MobileOrderType", converter: isDeliveryOrder)
        //add semantics to improve experience on screen readers
        .Invoke(v =>
        {
            AutomationProperties.SetIsInAccessibleTree(v, true);
            SemanticProperties.SetHint(v, "Ready to submit your crave");
        });

        Content = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children =
            {
                new Grid
                {
                    Padding = new Thickness(0),
                    ColumnSpacing = 0,
                    RowSpacing = 0,
                    Children =
                    {
                        new StackLayout
                        {
                            Padding = new Thickness(5, 0, 5, 0),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Vertical,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            Children =
                            {
                                new StackLayout
                                {
                                    BackgroundColor = Colors.White,
                                    Orientation = StackOrientation.Vertical,
                                    VerticalOptions = LayoutOptions.Start,
                                    Children = { (NowToolbar = new TalteNorToolbar()) }
                                },
                                (ScrollContainer = new ScrollView
                                {
                                    Margin = new Thickness(20, 0, 20, 0),
                                    IsClippedToBounds = true,
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                                    Content = new StackLayout
                                    {
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        VerticalOptions = LayoutOptions.Start,
                                        Children =
                                        {
                                            ctrlNoneDelivery,
                                            ctrlDelivery,
                                            new StackLayout
                                            {
                                                Padding = new Thickness(20, 0, 20, 0),
                                                Spacing = 5,
                                                Children =
                                                {
                                                    (StackApple = new Grid
                                                    {
                                                        Padding = new Thickness(1, 1, 1, 1),
                                                        BackgroundColor = Colors.Black,
                                                        ColumnSpacing = 0,
                                                        HeightRequest = 40,
                                                        RowSpacing = 0,
                                                        Children =
                                                        {
                                                            new Grid
                                                            {
                                                                Padding = new Thickness(4),
                                                                BackgroundColor = Colors.White,
                                                                ColumnSpacing = 0,
                                                                RowSpacing = 0,
                                                                Children =
                                                                {
                                                                    (ImgApple = new LocalInfoImage
                                                                    {
                                                                        Aspect = Aspect.AspectFit,
                                                                        Source = ImageSource.FromFile("applepaylogo.png"),
                                                                        GestureRecognizers = { payAppleTap }
                                                                    })
                                                                }
                                                            }
                                                        }
                                                    }),
                                                    (AppleOrHolder = new Grid
                                                    {
                                                        ColumnSpacing = 5,
                                                        ColumnDefinitions =
                                                        {
                                                            new ColumnDefinition { Width = GridLength.Star },
                                                            new ColumnDefinition { Width = GridLength.Auto },
                                                            new ColumnDefinition { Width = GridLength.Star },
                                                        },
                                                        Children =
                                                        {
                                                            new StackLayout
                                                            {
                                                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                                                VerticalOptions = LayoutOptions.Center,
                                                                Children = { new BoxView { BackgroundColor = Colors.Black, HeightRequest = 1, HorizontalOptions = LayoutOptions.FillAndExpand } }
                                                            }.Column(0),
                                                            new BrandonLabel { HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center, Style = AppResourceExtensions.GetResource<Style>("MediumLabelBlack"), Text = "OR" }.Column(1),
                                                            new StackLayout
                                                            {
                                                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                                                VerticalOptions = LayoutOptions.Center,
                                                                Children = { new BoxView { BackgroundColor = Colors.Black, HeightRequest = 1, HorizontalOptions = LayoutOptions.FillAndExpand } }
                                                            }.Column(2),
                                                        }
                                                    }),
                                                    new StackLayout
                                                    {
                                                        Children =
                                                        {
                                                            (ImgPayPall = new NarrowUltraButton
                                                            {
                                                                CornerRadius = 0,
                                                                FontAttributes = FontAttributes.Bold,
                                                                HeightRequest = 40,
                                                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                                                Style = AppResourceExtensions.GetResource<Style>("LargeButtonPrimary"),
                                                                Text = "PAY NOW",
                                                            })
                                                            .Bind(VisualElement.IsVisibleProperty, "AllowPayNow")
                                                            .Invoke(b => b.Clicked += ImgPayPall_OnClicked),
                                                        }
                                                    }.Bind(VisualElement.IsVisibleProperty, "OrderType", converter: isDeliveryOrder, converterParameter: "!"),
                                                    new StackLayout
                                                    {
                                                        Children =
                                                        {
                                                            new NarrowUltraButton
                                                            {
                                                                Margin = new Thickness(0, 0, 0, 10),
                                                                CornerRadius = 0,
                                                                FontAttributes = FontAttributes.Bold,
                                                                HeightRequest = 40,
                                                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                                                Style = AppResourceExtensions.GetResource<Style>("LargeButtonPrimary"),
                                                                Text = "PRIVACY POLICY",
                                                            }.Invoke(b => b.Clicked += PrivacyPolicy_Clicked),
                                                            new NarrowUltraButton
                                                            {
                                                                CornerRadius = 0,
                                                                FontAttributes = FontAttributes.Bold,
                                                                HeightRequest = 40,
                                                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                                                Style = AppResourceExtensions.GetResource<Style>("LargeButtonPrimary"),
                                                                Text = "PLACE ORDER",
                                                            }
                                                            .Bind(VisualElement.IsEnabledProperty, "IsChecked", source: chkAllowUber)
                                                            .Bind(VisualElement.IsVisibleProperty, "AllowPayNow")
                                                            .Invoke(b => b.Clicked += ImgPayPall_OnClicked),
                                                        }
                                                    }.Bind(VisualElement.IsVisibleProperty, "OrderType", converter: isDeliveryOrder),
                                                    (PayAtStoreButton = new NarrowUltraButton
                                                    {
                                                        CornerRadius = 0,
                                                        FontAttributes = FontAttributes.Bold,
                                                        HeightRequest = 40,
                                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                                        Style = AppResourceExtensions.GetResource<Style>("LargeButtonPrimary"),
                                                        Text = "PAY AT CASTLE",
                                                    })
                                                    .Bind(VisualElement.IsVisibleProperty, "AllowPayAtStore")
                                                    .Invoke(b => b.Clicked += Button_OnClicked),
                                                }
                                            }
                                        }
                                    }
                                })
                            }
                        }
                    }
                }
                .LayoutBounds(new Rect(0, 0, 1, 1))
                .LayoutFlags(AbsoluteLayoutFlags.All),
                new Grid
                {
                    BackgroundColor = Colors.White,
                    Opacity = 0.4,
                    Children =
                    {
                        new ActivityIndicator
                        {
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                        }
                        .Bind(ActivityIndicator.IsRunningProperty, "IsBusy")
                        .Bind(VisualElement.IsVisibleProperty, "IsBusy"),
                    }
                }
                .LayoutBounds(new Rect(0, 0, 1, 1))
                .LayoutFlags(AbsoluteLayoutFlags.All)
                .Bind(VisualElement.IsVisibleProperty, "IsBusy"),
                new Grid
                {
                    BackgroundColor = Colors.White,
                    Opacity = 0.4,
                    Children =
                    {
                        new ActivityIndicator
                        {
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                        }
                        .Bind(ActivityIndicator.IsRunningProperty, "PaymentInProgress")
                        .Bind(VisualElement.IsVisibleProperty, "PaymentInProgress"),
                    }
                }
                .LayoutBounds(new Rect(0, 0, 1, 1))
                .LayoutFlags(AbsoluteLayoutFlags.All)
                .Bind(VisualElement.IsVisibleProperty, "PaymentInProgress"),
            }
        };
    }
}
