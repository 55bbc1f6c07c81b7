/*
 * Shows one customize group, re-raising modifier changes from its children with the group attached
 * and flipping the group's expanded state when tapped.
 */
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class CustomizeGroupsControl : StackLayout
{
    public event EventHandler<CustomizeItemChangedEventArgs>? OnModifierChanged;
    public event EventHandler<CustomizeGroup>? OnCustomizeGroupExpandedChanged;
    public CustomizeGroupsControl()
    {
        InitializeComponent();
        // Pointing these elements at the control itself lets their bindings resolve against its
        // properties, such as CustomizeGroup.
        LblDescription.BindingContext = this;
        LblDescriptionExpander.BindingContext = this;
        Holder.BindingContext = this;
    }

    public static readonly BindableProperty CustomizeGroupProperty = BindableProperty.Create(nameof(CustomizeGroup), typeof(CustomizeGroup), typeof(CustomizeGroupsControl));
    public CustomizeGroup CustomizeGroup
    {
        get => (CustomizeGroup)GetValue(CustomizeGroupProperty);
        set => SetValue(CustomizeGroupProperty, value);
    }

    private void ModifierControl_OnOnModifiersChanged(object? sender, CustomizeItem e)
    {
        // Pairs the changed item with the current group so listeners know which group it belongs
        // to.
        OnModifierChanged?.Invoke(this,
            new CustomizeItemChangedEventArgs()
                {Group = this.CustomizeGroup, Item = e});
    }

    private void ExpandedTapped(object? sender, TappedEventArgs e)
    {
        if(CustomizeGroup != null)
        {
            var oldValue = this.CustomizeGroup;

            CustomizeGroup.IsExpanded = !CustomizeGroup.IsExpanded;
            // Clearing and then restoring the same object makes the property change twice, so
            // bindings re-read the new IsExpanded; setting the same reference alone raises no
            // change.
            CustomizeGroup = null;
            CustomizeGroup = oldValue;

            OnCustomizeGroupExpandedChanged?.Invoke(this, this.CustomizeGroup);
        }
    }
}
