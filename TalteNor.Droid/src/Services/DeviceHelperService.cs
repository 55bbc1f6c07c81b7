/*
 * Android IDeviceHelper that drives MAUI controls from code: pickers open by simulating a tap on
 * their native view, and entries are focused or fully selected through the current thread's
 * dispatcher.
 */
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using TalteNor.Interfaces;

namespace TalteNor.Droid.Services;

public class DeviceHelperService : IDeviceHelper
{

    public async Task OpenDatePicker(DatePicker datepicker)
    {
        await Task.CompletedTask;
        if (datepicker == null) return;
        // Needs the picker to have a handler already; PerformClick on the native Android view acts
        // like a tap and opens the dialog.
        var androidDate = (global::Android.Views.View)(datepicker.Handler as IDatePickerHandler).PlatformView;
        androidDate.PerformClick();
    }

    public async Task OpenTimePicker(TimePicker timepicker)
    {
        await Task.CompletedTask;
        if (timepicker == null) return;
        var androidTime = (global::Android.Views.View)(timepicker.Handler as ITimePickerHandler).PlatformView;
        androidTime.PerformClick();
    }

    public async Task SelectAllTextEntry(Entry entry, bool focus = true)
    {
        if (entry == null) return;
        await Dispatcher.GetForCurrentThread().DispatchAsync(async () =>
        {
            if (focus) await FocusEntry(entry);
            // Selects from position 0 over the whole text, e.g. "abc" gives SelectionLength 3;
            // empty or null text leaves the selection as it is.
            if (!string.IsNullOrEmpty(entry.Text)) { entry.CursorPosition = 0; entry.SelectionLength = entry.Text.Length; }
        });
    }

    public async Task FocusEntry(Entry entry)
    {
        await Task.CompletedTask;
        if (entry == null) return;
        await Dispatcher.GetForCurrentThread().DispatchAsync(() =>
        {
            // Unfocusing first lets Focus take effect even when the entry already has focus.
            entry.Unfocus();
            entry.Focus();
        });
    }
}
