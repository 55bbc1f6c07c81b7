// Stands in for Android's dialogs over the app's window: the alerts, action sheets and prompts
// that MAUI's Android platform shows for Page.DisplayAlert / DisplayActionSheet / DisplayPromptAsync,
// the pickers' choice lists, and the Android AlertDialogs the app builds itself (the Android
// stand-in's Dialog.Showing). The dialog shown last is on top; while one is shown, only its
// buttons can be tapped, and the back key cancels it, as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TalteNor.Host;

public sealed class HostDialog
{
	public HostDialog(string? title, string? message, Action? cancel)
	{
		Title = title;
		Message = message;
		Cancel = cancel;
	}

	public string? Title { get; }
	public string? Message { get; }

	/// <summary>What the back key does (null: the dialog cannot be cancelled).</summary>
	public Action? Cancel { get; }

	/// <summary>The buttons, in the order shown.</summary>
	public List<(string Text, Action Tap)> Buttons { get; } = new();

	/// <summary>A text field (prompts only): its placeholder and text.</summary>
	public string? InputPlaceholder { get; set; }
	public string? Input { get; set; }
	public bool HasInput { get; set; }

	/// <summary>The Android dialog behind it, when the app built one.</summary>
	internal Dialog? AndroidDialog { get; set; }
}

public sealed class HostDialogs
{
	readonly List<HostDialog> open = new();

	/// <summary>The dialogs shown, oldest first; the last is on top.</summary>
	public IReadOnlyList<HostDialog> Open
	{
		get {
			SyncAndroidDialogs();
			return open;
		}
	}

	public HostDialog? Top => Open.LastOrDefault();

	public void Close(HostDialog dialog) => open.Remove(dialog);

	public void Show(HostDialog dialog) => open.Add(dialog);

	public Task<bool> ShowAlert(Page page, AlertArguments arguments)
	{
		var result = new TaskCompletionSource<bool>();
		HostDialog? dialog = null;
		void Answer(bool accepted)
		{
			Close(dialog!);
			result.TrySetResult(accepted);
		}
		dialog = new HostDialog(arguments.Title, arguments.Message, () => Answer(false));
		if (!string.IsNullOrEmpty(arguments.Accept))
			dialog.Buttons.Add((arguments.Accept, () => Answer(true)));
		dialog.Buttons.Add((arguments.Cancel, () => Answer(false)));
		Show(dialog);
		return result.Task;
	}

	public Task<string> ShowActionSheet(Page page, ActionSheetArguments arguments)
	{
		var result = new TaskCompletionSource<string>();
		HostDialog? dialog = null;
		void Answer(string? choice)
		{
			Close(dialog!);
			result.TrySetResult(choice!);
		}
		dialog = new HostDialog(arguments.Title, null, () => Answer(arguments.Cancel));
		if (!string.IsNullOrEmpty(arguments.Destruction))
			dialog.Buttons.Add((arguments.Destruction, () => Answer(arguments.Destruction)));
		foreach (var button in arguments.Buttons ?? Enumerable.Empty<string>())
			if (button != null)
				dialog.Buttons.Add((button, () => Answer(button)));
		if (!string.IsNullOrEmpty(arguments.Cancel))
			dialog.Buttons.Add((arguments.Cancel, () => Answer(arguments.Cancel)));
		Show(dialog);
		return result.Task;
	}

	public Task<string> ShowPrompt(Page page, PromptArguments arguments)
	{
		var result = new TaskCompletionSource<string>();
		HostDialog? dialog = null;
		void Answer(string? text)
		{
			Close(dialog!);
			result.TrySetResult(text!);
		}
		dialog = new HostDialog(arguments.Title, arguments.Message, () => Answer(null)) {
			HasInput = true,
			InputPlaceholder = arguments.Placeholder,
			Input = arguments.InitialValue,
		};
		dialog.Buttons.Add((arguments.Accept, () => Answer(dialog.Input ?? "")));
		dialog.Buttons.Add((arguments.Cancel, () => Answer(null)));
		Show(dialog);
		return result.Task;
	}

	/// <summary>A picker's list of choices, as Android shows it when the picker is tapped.</summary>
	public void ShowPicker(Picker picker)
	{
		HostDialog? dialog = null;
		dialog = new HostDialog(picker.Title, null, () => Close(dialog!));
		for (var i = 0; i < picker.Items.Count; i++) {
			var index = i;
			dialog.Buttons.Add((picker.Items[i], () => {
				Close(dialog!);
				picker.SelectedIndex = index;
			}));
		}
		Show(dialog);
	}

	// The app's own Android dialogs join the list when shown and leave it when dismissed.
	void SyncAndroidDialogs()
	{
		open.RemoveAll(d => d.AndroidDialog != null && !d.AndroidDialog.IsShowing);
		foreach (var shown in Dialog.Showing) {
			if (open.Any(d => d.AndroidDialog == shown))
				continue;
			var alert = shown as AlertDialog;
			var dialog = new HostDialog(alert?.Title, alert?.Message, shown.Cancel) { AndroidDialog = shown };
			if (alert != null) {
				// Android lays the buttons out as negative, neutral, positive.
				foreach (var which in new[] { DialogButtonType.Negative, DialogButtonType.Neutral, DialogButtonType.Positive })
					if (alert.ButtonTexts.TryGetValue(which, out var text))
						dialog.Buttons.Add((text ?? "", () => alert.Click(which)));
			}
			open.Add(dialog);
		}
	}
}
