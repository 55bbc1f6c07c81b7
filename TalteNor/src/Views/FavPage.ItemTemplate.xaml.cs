/*
 * Builds the favourites list's item template, where each item gets a new FavItemControl whose edit
 * mode follows the page's OrderList element and whose delete and tap events go to page handlers.
 */
using TalteNor.Controls;
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Controls;
using System.Linq.Expressions;
using System.Numerics;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Maui.Controls.Xaml.Diagnostics;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Views;
using static CommunityToolkit.Maui.Markup.GridRowsColumns;
using static Microsoft.Maui.Controls.GridItemsLayout;
using CommunityToolkit.Maui.Layouts;

namespace TalteNor.Views;

public partial class FavPage : MyBasePage, System.IDisposable
{
	DataTemplate LoadDataTemplate()
	{
		return new DataTemplate(() =>
		{
			FavItemControl favItemControl = new FavItemControl();
			// OrderList is looked up by name each time the factory runs, so edit mode follows the
			// IsEdit value of its binding context, not the item's.
			favItemControl.SetBinding(FavItemControl.IsEditModeProperty, new Binding("BindingContext.IsEdit", source:
				this.FindByName("OrderList")));

			// Path "." binds the whole data item.
			favItemControl.SetBinding(FavItemControl.ItemProperty, new Binding(
					path: "."));

			favItemControl.OnDeletePressed += FavItemControl_OnOnDeletePressed;

			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += ReOrderFavTapped;
			favItemControl.GestureRecognizers.Add(tapGestureRecognizer);

			return favItemControl;
		});
	}
}
