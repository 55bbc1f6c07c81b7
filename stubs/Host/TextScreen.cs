// Stands in for Android's screen and MAUI's Android renderers: draws the app's window as text.
// The visible page is followed from the window's page through an open flyout or the flyout page's
// detail, navigation pages' current page, tabbed pages' current page, and the modal stack's top
// (where popups go). Its visual tree is walked (visible elements only) and labels, buttons, image
// buttons, entries, editors, switches, check boxes, radio buttons, pickers and tappable elements
// are listed, each element that can be acted on with a number. The items of a CollectionView or
// CarouselView are views that the platform renderer makes from the ItemTemplate on Android; the
// screen makes them the same way (the template, or the template its selector picks, with the item
// as BindingContext and the items view as Parent) and keeps them while their item is shown.
// ListView's cells come from MAUI's own TemplatedItems; BindableLayout's are real children already.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TalteNor.Host;

/// <summary>Something on the screen that can be acted on, by its number.</summary>
public sealed class ScreenAction
{
	public ScreenAction(Element? element, Action? tap, Action<string>? type = null, Action? enter = null)
	{
		Element = element;
		Tap = tap;
		Type = type;
		Enter = enter;
	}

	public Element? Element { get; }
	public Action? Tap { get; }
	public Action<string>? Type { get; }
	public Action? Enter { get; }
}

public sealed class TextScreen
{
	// Item views made from templates, by items view and item, kept while the item is shown.
	readonly ConditionalWeakTable<Element, Dictionary<object, (DataTemplate Template, View View)>> itemViews = new();

	readonly StringBuilder text = new();
	readonly List<ScreenAction> actions = new();
	HostDialogs dialogs = null!;
	View? shownInBar;
	int depth;

	public IReadOnlyList<ScreenAction> Actions => actions;

	public string Text => text.ToString();

	/// <summary>Draws the window, with the dialogs over it and the status bar's notifications above.</summary>
	public void Render(Window window, HostDialogs dialogs, IEnumerable<(string Text, Action Tap)> notifications)
	{
		this.dialogs = dialogs;
		text.Clear();
		actions.Clear();
		depth = 0;
		shownInBar = null;

		foreach (var n in notifications)
			Act(null, n.Tap, $"notification: {n.Text}");

		var top = dialogs.Top;
		var (page, chrome) = VisiblePage(window);
		HostWindow.EnablePages(window);
		Line($"=== {Describe(page)} ===");
		if (top != null) {
			RenderDialog(top);
			return;
		}
		RenderChrome(page, chrome);
		Walk(page);
		if (actions.Count == 0 && text.Length == 0)
			Line("(nothing to show)");
	}

	sealed class Chrome
	{
		public FlyoutPage? Flyout;
		public bool FlyoutOpen;
		public NavigationPage? Navigation;
		public TabbedPage? Tabs;
		public int Modals;
	}

	static (Page Page, Chrome Chrome) VisiblePage(Window window)
	{
		var chrome = new Chrome { Modals = window.Navigation.ModalStack.Count };
		var page = window.Navigation.ModalStack.LastOrDefault() ?? window.Page
			?? throw new InvalidOperationException("The window has no page.");
		while (true) {
			switch (page) {
			case FlyoutPage flyout:
				chrome.Flyout = flyout;
				chrome.FlyoutOpen = flyout.IsPresented;
				// When the flyout is presented, only the flyout page is drawn and its detail is
				// left out entirely. On a phone, Android's drawer covers only part of the screen
				// and leaves the edge of the detail visible behind it.
				page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
				continue;
			case NavigationPage navigation when navigation.CurrentPage != null:
				chrome.Navigation = navigation;
				page = navigation.CurrentPage;
				continue;
			case TabbedPage tabs when tabs.CurrentPage != null:
				chrome.Tabs = tabs;
				page = tabs.CurrentPage;
				continue;
			}
			return (page, chrome);
		}
	}

	/// <summary>
	/// Typing as the keyboard does: the tap on the field focuses it, the text is typed, and moving on
	/// unfocuses it (the platform reports both to the view).
	/// </summary>
	static Action<string> Typing(InputView field) => text => {
		((IView)field).IsFocused = true;
		// The whole text replaces the field's text in one assignment, so TextChanged is raised at
		// most once, going from the old text straight to the final one. On Android, each keystroke
		// changes the text and raises TextChanged again.
		field.Text = text;
		((IView)field).IsFocused = false;
	};

	static string Describe(Page page) =>
		string.IsNullOrEmpty(page.Title) ? page.GetType().Name : $"{page.GetType().Name} \"{page.Title}\"";

	void RenderDialog(HostDialog dialog)
	{
		Line("+--- dialog ---");
		if (!string.IsNullOrEmpty(dialog.Title))
			Line($"| {dialog.Title}");
		if (!string.IsNullOrEmpty(dialog.Message))
			foreach (var line in Lines(dialog.Message))
				Line($"| {line}");
		if (dialog.HasInput)
			Act(null, null, $"| entry {Quote(dialog.InputPlaceholder)}: {dialog.Input}", t => dialog.Input = t);
		foreach (var (label, tap) in dialog.Buttons)
			Act(null, tap, $"| [ {label} ]");
		Line(dialog.Cancel != null ? "+--- (back cancels it)" : "+---");
	}

	void RenderChrome(Page page, Chrome chrome)
	{
		if (chrome.Modals > 0)
			Line($"(shown over the app: {chrome.Modals} modal page{(chrome.Modals == 1 ? "" : "s")})");
		if (chrome.FlyoutOpen)
			Line("(the flyout menu is open; back closes it)");
		else if (chrome.Flyout != null && chrome.Modals == 0) {
			var flyout = chrome.Flyout;
			Act(flyout, () => flyout.IsPresented = true, "≡ menu");
		}
		if (chrome.Tabs != null) {
			var tabs = chrome.Tabs;
			foreach (var child in tabs.Children) {
				var tab = child;
				Act(tabs, () => tabs.CurrentPage = tab, $"tab: {tab.Title}{(tab == tabs.CurrentPage ? " (shown)" : "")}");
			}
		}
		if (chrome.Navigation != null && NavigationPage.GetHasNavigationBar(page)) {
			var back = chrome.Navigation.Navigation.NavigationStack.Count > 1 && NavigationPage.GetHasBackButton(page) ? "‹ " : "";
			Line($"{back}{page.Title}".TrimEnd() is { Length: > 0 } bar ? $"[bar] {bar}" : "[bar]");
			if (NavigationPage.GetTitleView(page) is View titleView) {
				depth++;
				Walk(titleView);
				depth--;
			}
			shownInBar = NavigationPage.GetTitleView(page);
		}
		foreach (var item in page.ToolbarItems) {
			if (!item.IsEnabled)
				continue;
			var toolbarItem = item;
			Act(item, () => ((IMenuItemController)toolbarItem).Activate(), $"toolbar: {Name(item.Text, item.IconImageSource)}");
		}
	}

	void Walk(Element element)
	{
		if (element is VisualElement { IsVisible: false })
			return;

		switch (element) {
		case Label label:
			var labelText = LabelText(label);
			if (Tappable(label))
				Act(label, () => SendTapped(label), string.IsNullOrWhiteSpace(labelText) ? "(tap)" : labelText);
			else if (!string.IsNullOrWhiteSpace(labelText))
				Line(labelText);
			return;
		case Button button:
			Act(button, () => { button.SendPressed(); button.SendReleased(); button.SendClicked(); }, $"[ {Name(button.Text, button.ImageSource)} ]");
			return;
		case ImageButton imageButton:
			Act(imageButton, imageButton.SendClicked, $"[ {Name(Semantic(imageButton), imageButton.Source)} ]");
			return;
		case RadioButton radio:
			Act(radio, () => radio.IsChecked = true, $"({(radio.IsChecked ? "•" : " ")}) {radio.Content}");
			return;
		case CheckBox check:
			Act(check, () => check.IsChecked = !check.IsChecked, $"[{(check.IsChecked ? "x" : " ")}] check box");
			return;
		case Switch toggle:
			Act(toggle, () => toggle.IsToggled = !toggle.IsToggled, $"switch: {(toggle.IsToggled ? "on" : "off")}");
			return;
		case Picker picker:
			Act(picker, () => dialogs.ShowPicker(picker), $"picker {Quote(picker.Title)}: {picker.SelectedItem ?? "(none)"}");
			return;
		case SearchBar search:
			Act(search, null, $"search {Quote(search.Placeholder)}: {search.Text}", Typing(search), search.OnSearchButtonPressed);
			return;
		case Entry entry:
			Act(entry, null, $"entry {Quote(entry.Placeholder)}: {(entry.IsPassword ? new string('•', entry.Text?.Length ?? 0) : entry.Text)}{(entry.IsReadOnly ? " (read-only)" : "")}",
				entry.IsReadOnly ? null : Typing(entry), entry.SendCompleted);
			return;
		case Editor editor:
			Act(editor, null, $"editor {Quote(editor.Placeholder)}: {editor.Text}{(editor.IsReadOnly ? " (read-only)" : "")}",
				editor.IsReadOnly ? null : Typing(editor));
			return;
		case DatePicker date:
			// The date dialog's pick, typed: type N 5/17/1990.
			Act(date, null, $"date: {date.Date:d}", t => date.Date = DateTime.TryParse(t, out var picked) ? picked : throw new HostCommandException("type a date, e.g. 5/17/1990"));
			return;
		case TimePicker time:
			// The time dialog's pick, typed: type N 12:00.
			Act(time, null, $"time: {time.Time}", t => time.Time = TimeSpan.TryParse(t, out var picked) ? picked : throw new HostCommandException("type a time, e.g. 12:00"));
			return;
		case ActivityIndicator busy:
			if (busy.IsRunning)
				Line("(working…)");
			return;
		case ProgressBar progress:
			Line($"progress: {progress.Progress:P0}");
			return;
		case WebView web:
			Line($"(web page: {WebSource(web.Source)})");
			return;
		case Image image:
			if (Tappable(image))
				Act(image, () => SendTapped(image), Name(Semantic(image), image.Source));
			return;
		case ListView list:
			WalkListView(list);
			return;
		case CarouselView carousel:
			WalkCarousel(carousel);
			return;
		case ItemsView items:
			WalkItemsView(items);
			return;
		}

		if (element is View view && Tappable(view)) {
			Act(view, () => SendTapped(view), $"tap ▸ {Semantic(view) ?? view.GetType().Name}");
			depth++;
			WalkChildren(element);
			depth--;
			return;
		}
		WalkChildren(element);
	}

	void WalkChildren(Element element)
	{
		// A page's visual children hold its title view too, which the navigation bar showed.
		foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().ToArray())
			if (child != shownInBar)
				Walk(child);
	}

	void WalkItemsView(ItemsView items)
	{
		if (items is StructuredItemsView structured)
			WalkHeader(structured.Header, structured.HeaderTemplate, structured);
		// Every item's view is made and walked, however long the list. On Android, the
		// CollectionView's RecyclerView makes views only for the items that fit on screen and
		// recycles them while scrolling. Templates and bindings therefore run here for items that
		// Android would not yet have shown.
		var source = (items.ItemsSource as IEnumerable)?.Cast<object?>().ToList() ?? new List<object?>();
		if (source.Count == 0) {
			WalkHeader(items.EmptyView, items.EmptyViewTemplate, items);
		} else {
			var grouped = items is GroupableItemsView { IsGrouped: true } groupable ? groupable : null;
			foreach (var entry in source) {
				if (grouped != null && entry is IEnumerable group and not string) {
					WalkHeader(entry, grouped.GroupHeaderTemplate, grouped);
					foreach (var item in group)
						WalkItem(items, item);
				} else
					WalkItem(items, entry);
			}
		}
		if (items is StructuredItemsView withFooter)
			WalkHeader(withFooter.Footer, withFooter.FooterTemplate, withFooter);
	}

	void WalkItem(ItemsView items, object? item)
	{
		var selectable = items as SelectableItemsView;
		var mode = selectable?.SelectionMode ?? SelectionMode.None;
		var selected = selectable != null && (mode == SelectionMode.Single ? Equals(selectable.SelectedItem, item) : selectable.SelectedItems?.Contains(item!) == true);
		var label = $"─ item{(selected ? " (selected)" : "")}";
		if (mode == SelectionMode.None || item == null)
			Line(label);
		else
			Act(items, () => Select(selectable!, item), label);
		depth++;
		var view = ItemView(items, items.ItemTemplate, item);
		if (view != null)
			Walk(view);
		else if (item != null)
			Line(item.ToString() ?? "");
		depth--;
	}

	static void Select(SelectableItemsView items, object item)
	{
		if (items.SelectionMode == SelectionMode.Single) {
			items.SelectedItem = item;
			return;
		}
		var selected = items.SelectedItems.ToList();
		if (!selected.Remove(item))
			selected.Add(item);
		items.UpdateSelectedItems(selected);
	}

	void WalkCarousel(CarouselView carousel)
	{
		var source = (carousel.ItemsSource as IEnumerable)?.Cast<object?>().ToList() ?? new List<object?>();
		if (source.Count == 0) {
			WalkHeader(carousel.EmptyView, carousel.EmptyViewTemplate, carousel);
			return;
		}
		var position = Math.Clamp(carousel.Position, 0, source.Count - 1);
		Line($"─ carousel item {position + 1} of {source.Count}");
		depth++;
		var view = ItemView(carousel, carousel.ItemTemplate, source[position]);
		if (view != null)
			Walk(view);
		else
			Line(source[position]?.ToString() ?? "");
		depth--;
		if (position > 0)
			Act(carousel, () => carousel.Position = position - 1, "‹ previous");
		if (position < source.Count - 1 || carousel.Loop)
			Act(carousel, () => carousel.Position = (position + 1) % source.Count, "next ›");
	}

	// A header, footer, group header or empty view: a view, a string, or an object with a template.
	void WalkHeader(object? content, DataTemplate? template, ItemsView owner)
	{
		switch (content) {
		case null when template == null:
			return;
		case View view:
			Walk(view);
			return;
		case string s when template == null:
			Line(s);
			return;
		}
		if (ItemView(owner, template, content) is View made)
			Walk(made);
		else if (content != null)
			Line(content.ToString() ?? "");
	}

	View? ItemView(Element owner, DataTemplate? template, object? item)
	{
		if (template is DataTemplateSelector selector)
			template = selector.SelectTemplate(item, owner);
		if (template == null)
			return null;
		var views = itemViews.GetOrCreateValue(owner);
		var key = item ?? owner;
		if (views.TryGetValue(key, out var made) && made.Template == template)
			return made.View;
		object content;
		try {
			content = template.CreateContent();
		} catch (Exception e) {
			Line($"(an item could not be made from its template: {e.Message})");
			return null;
		}
		var view = content as View ?? (content as ViewCell)?.View;
		if (view == null)
			return null;
		view.BindingContext = item;
		view.Parent = owner;
		views[key] = (template, view);
		return view;
	}

	void WalkListView(ListView list)
	{
		if (list.Header is View header)
			Walk(header);
		else if (list.Header is string headerText)
			Line(headerText);
		var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
		if (list.IsGroupingEnabled) {
			for (var g = 0; g < templated.Count; g++) {
				var group = templated.GetGroup(g);
				WalkCell(group.HeaderContent, null);
				for (var i = 0; i < group.Count; i++) {
					var (groupIndex, index, cell) = (g, i, group[i]);
					WalkCell(cell, () => list.NotifyRowTapped(groupIndex, index, cell));
				}
			}
		} else {
			for (var i = 0; i < templated.Count; i++) {
				var (index, cell) = (i, templated[i]);
				WalkCell(cell, () => list.NotifyRowTapped(index, cell));
			}
		}
		if (list.Footer is View footer)
			Walk(footer);
		else if (list.Footer is string footerText)
			Line(footerText);
	}

	void WalkCell(Cell? cell, Action? tap)
	{
		if (cell == null)
			return;
		var selected = tap != null && cell.Parent is ListView list && list.SelectedItem != null && Equals(list.SelectedItem, cell.BindingContext);
		var label = $"─ row{(selected ? " (selected)" : "")}";
		if (tap == null || !cell.IsEnabled)
			Line(label);
		else
			Act(cell, tap, label);
		depth++;
		switch (cell) {
		case ViewCell viewCell when viewCell.View != null:
			Walk(viewCell.View);
			break;
		case TextCell textCell:
			Line(textCell.Text ?? "");
			if (!string.IsNullOrEmpty(textCell.Detail))
				Line(textCell.Detail);
			break;
		case SwitchCell switchCell:
			Act(switchCell, () => switchCell.On = !switchCell.On, $"switch {switchCell.Text}: {(switchCell.On ? "on" : "off")}");
			break;
		case EntryCell entryCell:
			Act(entryCell, null, $"entry {Quote(entryCell.Label)}: {entryCell.Text}", t => entryCell.Text = t, entryCell.SendCompleted);
			break;
		}
		depth--;
	}

	static bool Tappable(View view) =>
		!view.InputTransparent && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

	/// <summary>A tap on the view, as Android's gesture detector reports one: its tap recognizers fire.</summary>
	public static void SendTapped(View view)
	{
		// Each tap recognizer fires on a single tap, whatever its NumberOfTapsRequired, whereas
		// Android waits for the required number of taps. No position function is passed, so
		// TappedEventArgs.GetPosition gives null here rather than the touch point.
		foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToArray())
			SendTappedMethod.Invoke(tap, new object?[] { view, null });
	}

	// TapGestureRecognizer.SendTapped(View, Func<IElement?, Point?>?): runs Command with
	// CommandParameter and raises Tapped; internal to MAUI, called by its platform gesture handlers.
	static readonly System.Reflection.MethodInfo SendTappedMethod =
		typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
		?? throw new MissingMethodException(nameof(TapGestureRecognizer), "SendTapped");

	static string LabelText(Label label)
	{
		var s = label.FormattedText is { } formatted
			? string.Concat(formatted.Spans.Select(span => span.Text))
			: label.Text ?? "";
		// The tags are only stripped: br and the end of a paragraph become line breaks, and
		// entities are decoded. Android renders the HTML as styled text, keeping bold, links and
		// lists, so only the words match what a phone shows.
		if (label.TextType == TextType.Html)
			s = System.Net.WebUtility.HtmlDecode(Regex.Replace(
				Regex.Replace(s, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase), "<[^>]+>", ""));
		return label.TextTransform switch {
			TextTransform.Uppercase => s.ToUpperInvariant(),
			TextTransform.Lowercase => s.ToLowerInvariant(),
			_ => s,
		};
	}

	static string? Semantic(VisualElement element)
	{
		var name = SemanticProperties.GetDescription(element);
		if (string.IsNullOrEmpty(name))
			name = AutomationProperties.GetName(element);
		return string.IsNullOrEmpty(name) ? null : name;
	}

	static string Name(string? text, ImageSource? image)
	{
		if (!string.IsNullOrWhiteSpace(text))
			return text;
		return image switch {
			FileImageSource file => $"image {file.File}",
			UriImageSource uri => $"image {uri.Uri}",
			FontImageSource font => $"icon {font.Glyph}",
			null => "(no text)",
			_ => "image",
		};
	}

	static string WebSource(WebViewSource? source) => source switch {
		UrlWebViewSource url => url.Url ?? "",
		HtmlWebViewSource html => Shorten(html.Html ?? "", 60),
		_ => "",
	};

	static string Shorten(string s, int length) =>
		s.Length <= length ? s : s[..length] + "…";

	static string Quote(string? s) => string.IsNullOrEmpty(s) ? "" : $"\"{s}\"";

	static IEnumerable<string> Lines(string s) =>
		s.Replace("\r\n", "\n").Split('\n').Select(l => l.TrimEnd());

	void Line(string s)
	{
		var pad = new string(' ', depth * 2);
		foreach (var line in Lines(s))
			text.Append(pad).Append("      ").Append(line).Append('\n');
	}

	void Act(Element? element, Action? tap, string label, Action<string>? type = null, Action? enter = null)
	{
		actions.Add(new ScreenAction(element, tap, type, enter));
		if (element is VisualElement { IsEnabled: false })
			label += " (disabled)";
		var number = $"[{actions.Count}]".PadLeft(5);
		var pad = new string(' ', depth * 2);
		var first = true;
		foreach (var line in Lines(label)) {
			text.Append(pad).Append(first ? number : "     ").Append(' ').Append(line).Append('\n');
			first = false;
		}
	}
}
