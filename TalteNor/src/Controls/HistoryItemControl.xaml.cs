/*
 * Displays one closed order as a history entry. Setting Item clears the item holder and rebuilds
 * it with a date heading, an order-details label and a stack of the order's top-level items,
 * skipping sales items on the delivery config's exclusion list. Those same items produce the
 * accessibility description, which is prefixed to form the semantic hint. The reorder button plays
 * a short scale animation and then raises OnReOrderPressed with the current Item. The track button
 * fetches the order's delivery and opens its tracking URL, reporting any failure in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolleVia.Mobile.Data.Model;
using TalteNor.ViewModel.Interfaces;
using Microsoft.Maui.Controls;
using TalteNor.Interfaces;
using SolleVia.Mobile.Data;

namespace TalteNor.Controls
{
    public partial class HistoryItemControl : StackLayout
    {
        public static readonly BindableProperty AccessibilityDescriptionProperty =
            BindableProperty.Create(nameof(AccessibilityDescription), typeof(string), typeof(FavItemControl), "", BindingMode.TwoWay);

        public static readonly BindableProperty IsEditModeProperty = BindableProperty.Create(nameof(IsEditMode),
            typeof(bool),
            typeof(HistoryItemControl), false, BindingMode.TwoWay, null, null, null, null);

        public static readonly BindableProperty ShowEditProperty = BindableProperty.Create(nameof(ShowEdit), typeof(bool),
            typeof(HistoryItemControl), false, BindingMode.TwoWay, null, null, null, null);


        public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item),
            typeof(ClosedOrder), typeof(HistoryItemControl), default(ClosedOrder), BindingMode.TwoWay, null, ItemPropertyChanged);

        public event EventHandler<ClosedOrder> OnReOrderPressed;

        public HistoryItemControl()
        {
            InitializeComponent();
            // The options grid binds to the control itself, so bindings inside it resolve against
            // this control's own properties rather than the inherited item context.
            GridOptions.BindingContext = this;
            AutomationProperties.SetIsInAccessibleTree(this, true);
            // This reads the description once at construction; ItemPropertyChanged replaces the
            // hint whenever a new order arrives.
            SemanticProperties.SetHint(this, AccessibilityDescription);
        }

        public string AccessibilityDescription
        {
            get => (string)GetValue(AccessibilityDescriptionProperty);
            set => SetValue(AccessibilityDescriptionProperty, value);
        }

        public bool IsEditMode
        {
            get { return (bool)GetValue(IsEditModeProperty); }
            set { SetValue(IsEditModeProperty, value); }
        }

        public bool ShowEdit
        {
            get { return (bool)GetValue(ShowEditProperty); }
            set { SetValue(ShowEditProperty, value); }
        }

        /// <summary>
        /// Holder children are cleared before the null check, so assigning null empties the
        /// control.
        /// </summary>
        private static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var itemControl = (HistoryItemControl)bindable;
            if (itemControl == null)
                return;

            var value = newValue as ClosedOrder;

            try
            {
                itemControl.Itemholder.Children.Clear();
                if (newValue == null)
                {
                    return;
                }

                var root = itemControl.Itemholder.Children;
                StackLayout itemStackLayout = new StackLayout { Padding = new Thickness(0, 0, 0, 0) };
                // The date renders as the full weekday name, the abbreviated month, a comma and a
                // two-digit day.
                itemStackLayout.Children.Add(new BrandonLabel
                {
                    Text = $"{value.dTradingDate:dddd MMM, dd}", Style = (Style)Application.Current.Resources["MediumLabelSecondary"],
                    FontAttributes = FontAttributes.Bold
                });
                itemStackLayout.Children.Add(new BrandonLabel{ Text = $"{"ORDER DETAILS"}",Style = (Style)Application.Current.Resources["SmallLabelBlack"]});
                root.Add(itemStackLayout);
                // The exclusion list stays empty, so nothing is filtered, when DeliveryHelper is
                // not registered or has no config.
                var excludedItems = new List<int>();
                if (ServiceProvider.IsServiceRegistered<DeliveryHelper>())
                {
                    var deliveryConfig = ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig;
                    if (deliveryConfig!=null)
                    {
                        excludedItems = deliveryConfig.ExcludedItems;
                    }
                }
                // Only items without a parent are kept; a null sales item is compared as 0. For
                // example, with excluded [5], an item with parent 0 and sales item 5 is dropped,
                // and an item with parent 12 is dropped as a child line.
                var itemsToAdd = value.ClosedOrderItems.Where(q => q.nlParentOrderItemNumber == 0 && !excludedItems.Contains(q.nlSalesItem??0));
                if (itemsToAdd != null && itemsToAdd.Any())
                {
                    // The description is updated only when at least one item passes the filter;
                    // otherwise it keeps its earlier value.
                    itemControl.Itemholder.Children.Add(ControlHelper.BuildOrderItemStackLayout(itemsToAdd));
                    itemControl.AccessibilityDescription =
                        ControlHelper.BuildOrderItemText(itemsToAdd);
                    
                }

                AutomationProperties.SetIsInAccessibleTree(itemControl, true);
                SemanticProperties.SetHint(itemControl, "Previous Order " + itemControl.AccessibilityDescription);
            }
            catch (Exception)
            {
            }
        }

        public ClosedOrder Item
        {
            get { return (ClosedOrder)GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        private async void BtnReOrder_OnClicked(object sender, EventArgs e)
        {
            // Taps that arrive while the scale animation is still running are ignored, so one
            // press raises the event only once.
            if (!BtnReOrder.AnimationIsRunning(nameof(Microsoft.Maui.Controls.ViewExtensions.ScaleTo)))
            {
                await BtnReOrder.ScaleTo(0.5, 50, Easing.CubicInOut);
                await BtnReOrder.ScaleTo(1, 50, Easing.Linear);
                // The event fires after the shrink and restore finish, about 100 ms after the tap.
                OnReOrderPressed?.Invoke(this, Item);
            }
        }

        private async void TrackOrder_Clicked(object sender, EventArgs e)
        {
            try
            {
                var response = await ServiceProvider.GetService<IDataSource>().Deliveries(Item);
                if (response.HasError)
                {
                    // Rethrowing sends the data source's error to the catch below, which shows it
                    // in a dialog.
                    throw response.Error;
                }

                var item = response.Result;
                if (string.IsNullOrEmpty(item.tDeliveryTrackingURL))
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error",
                        "Tracking URL is blank, order cannot be tracked", false);
                    return;
                }

                // A malformed tracking URL makes the Uri constructor throw, which the catch also
                // reports.
                await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri(item.tDeliveryTrackingURL));
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }
    }
}
