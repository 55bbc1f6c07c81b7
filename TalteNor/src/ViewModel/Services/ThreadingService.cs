/*
 * Runs an action on the UI thread; being async void, it gives callers no task to await.
 */
using System;
using Xamarin.Forms;

namespace TalteNor.ViewModel.Services
{
    public class ThreadingService: SolleVia.Mobile.Data.IThreading
    {
        public async void CheckBeginInvokeOnUI(Action action)
        {
            await Device.InvokeOnMainThreadAsync(action);
        }
    }

}
