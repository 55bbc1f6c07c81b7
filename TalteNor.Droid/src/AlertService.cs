using Android.App;

using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Droid;

public class AlertService : IAlert
{
	/// <summary>
	/// The returned task completes when a button is pressed, or with Cancel if
	/// the dialog is cancelled another way.
	/// </summary>
	public Task<CapacityResult> ShowCapacityDialog(string title, string message)
	{
		var result = new TaskCompletionSource<CapacityResult>();

		// Needs a current activity; the dialog is attached to it.
		var alert = new AlertDialog.Builder(Platform.CurrentActivity);
		alert.SetTitle(title);
		alert.SetMessage(message);
		alert.SetPositiveButton("Yes", (senderAlert, args) =>
		{
			result.SetResult(CapacityResult.Yes);
		});
		alert.SetNegativeButton("Cancel", (senderAlert, args) =>
		{
			result.SetResult(CapacityResult.Cancel);
		});
		alert.SetNeutralButton("Calendar", (senderAlery, args) =>
		{
			result.SetResult(CapacityResult.Calendar);
		});


		var dialog = alert.Create();
		dialog.CancelEvent += (sender, args) => result.TrySetResult(CapacityResult.Cancel);
		dialog.Show();

		return result.Task;
	}
}
