// Stands in for Android laying out the app's window (the window's content view and the platform
// views of MAUI's handlers, which call the cross-platform layouts' CrossPlatformMeasure and
// CrossPlatformArrange): the window's pages get a phone's screen, 411 x 891 dp, and each layout in
// a page arranges its children in the frame it got, down the tree. There are no platform views,
// so a view that is not a layout measures as nothing (it gets its frame from its layout's arrange).
// The host lays the window out after each batch of the UI thread's work and before drawing, as
// Android lays out a changed view tree before its next frame.
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace TalteNor.Host;

public static class HostLayout
{
	public static readonly Rect Screen = new(0, 0, 411, 891);

	/// <summary>Lays out the window's page and the modal pages over it.</summary>
	public static void Layout(Window window)
	{
		if (window.Page != null)
			LayoutPage(window.Page);
		foreach (var modal in window.Navigation.ModalStack.ToArray())
			LayoutPage(modal);
	}

	// A page fills the screen, as do the pages a flyout, navigation or tabbed page shows in it.
	static void LayoutPage(Page page)
	{
		Arrange(page, Screen);
		switch (page) {
		case FlyoutPage flyout:
			if (flyout.Detail != null)
				LayoutPage(flyout.Detail);
			if (flyout.IsPresented && flyout.Flyout != null)
				LayoutPage(flyout.Flyout);
			break;
		case NavigationPage navigation when navigation.CurrentPage != null:
			LayoutPage(navigation.CurrentPage);
			break;
		case TabbedPage tabs when tabs.CurrentPage != null:
			LayoutPage(tabs.CurrentPage);
			break;
		}
	}

	static void Arrange(IView view, Rect bounds)
	{
		view.Measure(bounds.Width, bounds.Height);
		view.Arrange(bounds);
		ArrangeContent(view);
	}

	// What the view's platform view does once it has its frame: a layout arranges its children
	// (each gets its frame through Arrange), and the children lay out their own content in turn.
	static void ArrangeContent(IView view)
	{
		if (view is VisualElement { IsVisible: false })
			return;
		if (view is ICrossPlatformLayout layout) {
			var size = view.Frame.Size;
			layout.CrossPlatformMeasure(size.Width, size.Height);
			layout.CrossPlatformArrange(new Rect(Point.Zero, size));
		}
		foreach (var child in ((IVisualTreeElement)view).GetVisualChildren().OfType<IView>().ToArray())
			if (child is not Page)
				ArrangeContent(child);
	}
}
