/*
 * A MAUI view that shows one saved favorite as a bold uppercase heading for its parent entry,
 * followed by one label per child entry. Setting Item runs ItemPropertyChanged, which rebuilds the
 * labels in Itemholder, stores ParentItem, builds AccessibilityDescription and sets the semantic
 * hint. IsEditModePropertyChanged rewrites that hint whenever edit mode changes, reusing the last
 * description built. Tapping the delete label plays a short shrink-and-restore animation, then
 * raises OnDeletePressed with the current Item.
 */
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Linq;

namespace TalteNor.Controls;

public partial class FavItemControl 
{
    public FavItemControl()
    {
        InitializeComponent();
        // Pointing these elements' BindingContext at the control itself lets their XAML bindings
        // resolve against this control's own properties.
        ImgItem.BindingContext = this;
        TopLayout.BindingContext = this;
    }

    /// <summary>
    /// Filled by ItemPropertyChanged and read by both change handlers when composing the semantic
    /// hint.
    /// </summary>
    public string AccessibilityDescription { get { return (string)GetValue(AccessibilityDescriptionProperty); } set { SetValue(AccessibilityDescriptionProperty, value); } }
    public static readonly BindableProperty AccessibilityDescriptionProperty = BindableProperty.Create("AccessibilityDescription", typeof(string), typeof(FavItemControl), "", BindingMode.OneWay, null);


    public bool IsEditMode
    {
        get { return (bool)GetValue(IsEditModeProperty); }
        set { SetValue(IsEditModeProperty, value); }
    }
    public static readonly BindableProperty IsEditModeProperty =
      BindableProperty.Create("IsEditMode", typeof(bool), typeof(FavItemControl), false, BindingMode.OneWay, null, IsEditModePropertyChanged);
    static void IsEditModePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            
            if (bindable is FavItemControl view)
            {
                if(newValue is bool isEditMode)
                {
                    AutomationProperties.SetIsInAccessibleTree(view, true);
                    // In edit mode the hint leaves out the reorder help text; outside edit mode it
                    // appends the help for AccessibilityType.ReOrder.
                    if (isEditMode)
                        SemanticProperties.SetHint(view, $"Favorite Item, {view.AccessibilityDescription}");
                    else
                        SemanticProperties.SetHint(view, $"Favorite Item, {view.AccessibilityDescription}. {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.ReOrder)}");
                }
                
            }
        }
        catch (Exception)
        {

            throw;
        }
    }


    public OnlineFavoriteItem ParentItem
    {
        get { return (OnlineFavoriteItem)GetValue(ParentItemProperty); }
        set { SetValue(ParentItemProperty, value); }
    }
    public static readonly BindableProperty ParentItemProperty =
      BindableProperty.Create(nameof(ParentItem), typeof(OnlineFavoriteItem), typeof(FavItemControl), default(OnlineFavoriteItem),BindingMode.OneWay);


    public bool ShowEdit
    {
        get { return (bool)GetValue(ShowEditProperty); }
        set { SetValue(ShowEditProperty, value); }
    }
    public static readonly BindableProperty ShowEditProperty =
      BindableProperty.Create(nameof(ShowEdit), typeof(bool), typeof(FavItemControl), false,BindingMode.OneWay);



    public OnlineFavorite Item
    {
        get { return (OnlineFavorite)GetValue(ItemProperty); }
        set { SetValue(ItemProperty, value); }
    }
    public static readonly BindableProperty ItemProperty =
      BindableProperty.Create("Item", typeof(OnlineFavorite), typeof(FavItemControl), default(OnlineFavorite), BindingMode.OneWay, null, ItemPropertyChanged);

    static void ItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        FavItemControl view = (FavItemControl)bindable;
        if (view == null) return;
        var favorite = newValue as OnlineFavorite;
        try
        {
            var holder = view.Itemholder;
            // The holder is cleared before the null check, so assigning null leaves no labels but
            // keeps the previous ParentItem and description.
            holder.Children.Clear();
            if (newValue == null) return;

            string description = "";
            // The parent is the first entry whose parent number is 0. If there is none, parent is
            // null and reading its description throws; the catch below swallows this, leaving the
            // holder empty.
            var parent = favorite.OnlineFavoriteItems.FirstOrDefault(q => q.nlParentOrderItemNumber == 0);
            view.ParentItem = parent;
            // The loop below sorts again by order number alone. Because LINQ's OrderBy is stable,
            // children with equal order numbers keep this parent-number order.
            var children = favorite.OnlineFavoriteItems
                .Where(q => q.nlParentOrderItemNumber != 0)
                .OrderBy(q => q.nlParentOrderItemNumber)
                .ThenBy(q => q.nlOrderItemNumber);

            var parentLabel = new BrandonLabel
            {
                Text = parent.tSalesDescription.ToUpper(),
                Style = (Style)Application.Current.Resources["MediumLabelSecondary"],
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.WordWrap
            };
            // Each label is hidden from the accessibility tree so a screen reader announces the
            // control once, through its combined hint.
            AutomationProperties.SetIsInAccessibleTree(parentLabel, false);
            description += parentLabel.Text;
            holder.Children.Add(parentLabel);

            foreach (var child in children.OrderBy(q => q.nlOrderItemNumber))
            {
                var childLabel = new BrandonLabel
                {
                    Text = $"{(child.nlAdverbNumber == 2 ? "NO " : "")}{child.tSalesDescription}",
                    Style = (Style)Application.Current.Resources["SmallLabelBlack"],
                    LineBreakMode = LineBreakMode.WordWrap
                };
                AutomationProperties.SetIsInAccessibleTree(childLabel, false);
                // For parent "BURGER" with children "Cheese" and "NO Onions", the result is
                // "BURGER,Cheese" + newline + ",NO Onions" + newline.
                description = description + "," + childLabel.Text + Environment.NewLine;
                holder.Children.Add(childLabel);
            }

            view.AccessibilityDescription = description;
            AutomationProperties.SetIsInAccessibleTree(view, true);
            if (view.IsEditMode)
                SemanticProperties.SetHint(view, $"Favorite Item, {view.AccessibilityDescription}");
            else
                SemanticProperties.SetHint(view, $"Favorite Item, {view.AccessibilityDescription}. {AccessibilityFunctions.GetAccessibilityHelp(AccessibilityType.ReOrder)}");
        }
        catch (Exception)
        {
        }
    }


    async void DeleteFavTapped(object sender, TappedEventArgs e)
    {
        // A tap is ignored while the label's ScaleTo animation is still running, so taps during
        // the bounce do not raise the event again.
        if (!LblDelete.AnimationIsRunning("ScaleTo"))
        {
            await LblDelete.ScaleTo(0.5, 50, Easing.CubicInOut);
            await LblDelete.ScaleTo(1, 50, Easing.Linear);
            // The event fires only after both 50 ms animation steps finish, and it passes whatever
            // Item holds at that moment.
            OnDeletePressed?.Invoke(this, Item);
        }
    }
    public event EventHandler<OnlineFavorite> OnDeletePressed;


}
