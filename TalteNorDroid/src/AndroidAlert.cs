/*
 * Shows a native three-button Android dialog and returns the user's choice as an awaitable
 * CapacityResult. It is registered with the Xamarin.Forms DependencyService so shared code can
 * reach it through IAlert.
 */
using Android.App;
using Android.Content;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using System.Threading.Tasks;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(TalteNor.Droid.AndroidAlert))]
namespace TalteNor.Droid
{
    public class AndroidAlert : IAlert
    {
        public Task<CapacityResult> ShowCapacityDialog(string title, string message)
        {
            // The task completes from one of the three button handlers below, or as Cancel when the dialog is cancelled.
            var tcs = new TaskCompletionSource<CapacityResult>();

            // The builder needs the foreground activity from Xamarin.Essentials, not the
            // application context, to show a dialog window.
            var eventArgs = new AlertDialog.Builder(Platform.CurrentActivity);
            eventArgs.SetTitle(title);
            eventArgs.SetMessage(message);
            eventArgs.SetPositiveButton("Yes", (senderAlert, args) =>
            {
                tcs.SetResult(CapacityResult.Yes);
            });
            eventArgs.SetNegativeButton("Cancel", (senderAlert, args) =>
            {
                tcs.SetResult(CapacityResult.Cancel);
            });
            eventArgs.SetNeutralButton("Calendar", (senderAlery, args) =>
            {
                tcs.SetResult(CapacityResult.Calendar);
            });
            Dialog dialog = eventArgs.Create();
            // TrySetResult leaves a result already set by a button untouched instead of throwing.
            dialog.CancelEvent += (sender, args) => tcs.TrySetResult(CapacityResult.Cancel);
            dialog.Show();

            return tcs.Task;
        }
    }
}
