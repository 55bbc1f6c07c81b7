/*
 * Shows a pickup calendar popup and, once an allowed day is tapped, a list of quarter-hour pickup
 * times for that day, then reports the user's choice to code awaiting PageClosedTask.
 * BuildMonthData turns SelectedDate's month into Weeks rows of seven DateHelper cells, and
 * buildCalendar draws the grid from Weeks, so the two must run in that order whenever the month
 * changes. Tapping an allowed day loads slots for the store and current order, BuildHours fills
 * DefaultHours with the quarter hours no slot covers, and IsCalender flips to false. Back either
 * returns to the calendar or closes with a false result; confirming an hour closes with a true
 * result and that time, and OnDisappearing completes the task with DialogResult.
 */
using CommunityToolkit.Maui.Extensions;
using Mopups.Pages;
using Mopups.Services;
using TalteNor.Controls;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TalteNor.Views;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PickupSchedulePage : PopupPage
{
    /// <summary>
    /// The default DateTime.Now.Date is computed once, when the static field is initialized, not
    /// per page. SelectedDate picks the month BuildMonthData lays out and, after a day tap, holds
    /// that day.
    /// </summary>
    public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(PickupSchedulePage), DateTime.Now.Date);
    /// <summary>
    /// True while the month grid is the active view; LoadCapacitySlots sets it false after the
    /// hours are built, and BackPressed sets it back to true.
    /// </summary>
    public static readonly BindableProperty IsCalenderProperty = BindableProperty.Create(nameof(IsCalender), typeof(bool), typeof(PickupSchedulePage), true);
    /// <summary>
    /// Holds the quarter-hour choices for the tapped day; BuildHours replaces the whole list rather
    /// than editing it, so one property change is raised per tapped day.
    /// </summary>
    public static readonly BindableProperty DefaultHoursProperty = BindableProperty.Create(nameof(DefaultHours), typeof(List<HourHelper>), typeof(PickupSchedulePage), null);
    /// <summary>
    /// Resolved from ServiceProvider in the constructor; its CurrentOrder is passed to the slot
    /// lookup for each tapped day.
    /// </summary>
    private OrderViewModel _orderVm;
    /// <summary>
    /// Supplies nlDaysInAdvanceLimit to BuildMonthData and is passed to the slot lookup; it must be
    /// set before BuildMonthData runs in the constructor.
    /// </summary>
    public StoreLocation Store;
    /// <summary>
    /// Rows of the displayed month, rebuilt by BuildMonthData and read by buildCalendar; each
    /// WeekObject carries seven DateHelper cells, with blank ones for days outside the month.
    /// </summary>
    public List<Model.WeekObject> Weeks = new List<WeekObject>();
    /// <summary>
    /// Null until the first day tap finishes loading; BuildHours reads it and is only called after
    /// that load assigns it.
    /// </summary>
    public List<Appointment> Slots;
    /// <summary>
    /// Exposes the completion source's task as a plain Task that completes when OnDisappearing
    /// runs.
    /// </summary>
    public Task PageClosedTask => Tcs.Task;
    private TaskCompletionSource<PickupDialogResult> Tcs { get; set; }
    /// <summary>
    /// Order matters: Store must be assigned before BuildMonthData reads its limit, and Weeks must
    /// be built before buildCalendar draws it. RunContinuationsAsynchronously keeps code awaiting
    /// PageClosedTask from running inline inside OnDisappearing when SetResult is called.
    /// </summary>
    public PickupSchedulePage(StoreLocation store,bool isExpired=false)
    {
        InitializeComponent();
        Tcs = new TaskCompletionSource<PickupDialogResult>(TaskCreationOptions.RunContinuationsAsynchronously);
        _orderVm = ServiceProvider.GetService<OrderViewModel>();
        // The page is its own BindingContext, so bindings resolve SelectedDate, IsCalender and
        // DefaultHours against these bindable properties.
        BindingContext = this;
        this.isExpired = isExpired;
        Store = store;
        BuildMonthData();
        buildCalendar();
    }

    public DateTime SelectedDate
    {
        get => (DateTime)GetValue(SelectedDateProperty);
        set => SetValue(SelectedDateProperty, value);
    }

    public bool IsCalender
    {
        get => (bool)GetValue(IsCalenderProperty);
        set => SetValue(IsCalenderProperty, value);
    }

    public List<HourHelper> DefaultHours
    {
        get => (List<HourHelper>)GetValue(DefaultHoursProperty);
        set => SetValue(DefaultHoursProperty, value);
    }

    /// <summary>
    /// Adds the weekday names at grid row 1, Sunday in column 0 through Saturday in column 6,
    /// matching the columns buildCalendar uses for each WeekObject's days.
    /// </summary>
    private void BuildCalendarHeader()
    {
        var margin = 50;
        var fontSize = 14.0;

        Label label = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Sun",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        label.SetValue(Grid.RowProperty, 1);
        label.SetValue(Grid.ColumnProperty, 0);
        customCalendar.Children.Add(label);

        var label1 = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Mon",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
        };


        label1.SetValue(Grid.RowProperty, 1);
        label1.SetValue(Grid.ColumnProperty, 1);
        customCalendar.Children.Add(label1);

        var label2 = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Tue",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        label2.SetValue(Grid.RowProperty, 1);
        label2.SetValue(Grid.ColumnProperty, 2);
        customCalendar.Children.Add(label2);

        var label3 = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Wed",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        label3.SetValue(Grid.RowProperty, 1);
        label3.SetValue(Grid.ColumnProperty, 3);
        customCalendar.Children.Add(label3);

        var label4 = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Thu",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };


        label4.SetValue(Grid.RowProperty, 1);
        label4.SetValue(Grid.ColumnProperty, 4);
        customCalendar.Children.Add(label4);

        var label5 = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Fri",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };


        label5.SetValue(Grid.RowProperty, 1);
        label5.SetValue(Grid.ColumnProperty, 5);
        customCalendar.Children.Add(label5);

        var label6 = new Label()
        {
            BackgroundColor = Colors.White,
            Padding = 4,
            HeightRequest = margin,
            WidthRequest = margin,
            Text = "Sat",
            FontSize = fontSize,
            TextColor = Color.FromArgb("#0061AA"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        label6.SetValue(Grid.RowProperty, 1);
        label6.SetValue(Grid.ColumnProperty, 6);
        customCalendar.Children.Add(label6);
    }

    /// <summary>
    /// Redraws the whole grid from Weeks and SelectedDate: row 0 holds the month arrows and a
    /// month-year title spanning columns 1 to 5, row 1 the weekday names, and row w + 2 the w-th
    /// week. Clearing first is needed because every month change calls this again; without it the
    /// old labels would remain under the new ones.
    /// </summary>
    private void buildCalendar()
    {
        try
        {
            customCalendar.Children.Clear();

            var margin = 50;
            var fontSize = 18.0;

            var previousMonth = new TapGestureRecognizer();

            // Moves back one month; AddMonths clamps the day, so day 31 becomes the last day of a
            // shorter month, and only year and month matter to BuildMonthData. Weeks must be
            // rebuilt before the grid is redrawn.
            previousMonth.Tapped += (s, e) =>
            {
                SelectedDate = SelectedDate.AddMonths(-1);
                BuildMonthData();
                buildCalendar();
            };
            var leftArrow = new Label()
            {
                BackgroundColor = Color.FromArgb("#0061AA"),
                TextColor = Colors.White,
                Padding = 4,
                Text = "<",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = fontSize,
                GestureRecognizers = { previousMonth }
            };
            leftArrow.SetValue(Grid.RowProperty, 0);
            leftArrow.SetValue(Grid.ColumnProperty, 0);
            customCalendar.Children.Add(leftArrow);


            var nextMonth = new TapGestureRecognizer();

            // Same as the previous-month handler, one month forward; neither arrow limits how far
            // the user can move.
            nextMonth.Tapped += (s, e) =>
            {
                SelectedDate = SelectedDate.AddMonths(1);
                BuildMonthData();
                buildCalendar();
            };
            var rightArrow = new Label()
            {
                BackgroundColor = Color.FromArgb("#0061AA"),
                TextColor = Colors.White,
                Padding = 4,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = ">",
                FontSize = fontSize,
                GestureRecognizers = { nextMonth }
            };
            rightArrow.SetValue(Grid.RowProperty, 0);
            rightArrow.SetValue(Grid.ColumnProperty, 6);
            customCalendar.Children.Add(rightArrow);


            var lblMonthYear = new Label()
            {
                BackgroundColor = Color.FromArgb("#0061AA"),
                TextColor = Colors.White,
                Padding= 4,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = SelectedDate.ToString("MMMM yyyy"),
                FontSize = fontSize
            };

            lblMonthYear.SetValue(Grid.RowProperty, 0);
            lblMonthYear.SetValue(Grid.ColumnProperty, 1);
            lblMonthYear.SetValue(Grid.ColumnSpanProperty, 5);
            customCalendar.Children.Add(lblMonthYear);

            BuildCalendarHeader();

            for (var w = 0; w < Weeks.Count; w++)
            {

                // One recognizer is shared by all seven labels of a week; Tap_Tapped tells them
                // apart by the tapped label's BindingContext, which is that cell's DateHelper.
                var tapGestureRecognizer = new TapGestureRecognizer();

                tapGestureRecognizer.Tapped += Tap_Tapped;

                WeekObject weekScheduleInfo = Weeks[w];

                // Days outside the allowed window are drawn light gray but still carry the
                // recognizer; Tap_Tapped ignores them by checking IsAllowed.
                var label = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Sunday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Sunday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext= weekScheduleInfo.Sunday
                };

                // Week rows start at grid row 2 because rows 0 and 1 hold the title and the
                // weekday names; a month spanning six weeks uses rows 2 to 7.
                label.SetValue(Grid.RowProperty, w + 2);
                label.SetValue(Grid.ColumnProperty, 0);
                customCalendar.Children.Add(label);

                var label1 = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Monday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Monday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext = weekScheduleInfo.Monday
                };


                label1.SetValue(Grid.RowProperty, w + 2);
                label1.SetValue(Grid.ColumnProperty, 1);
                customCalendar.Children.Add(label1);

                var label2 = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Tuesday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Tuesday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext = weekScheduleInfo.Tuesday
                };

                label2.SetValue(Grid.RowProperty, w + 2);
                label2.SetValue(Grid.ColumnProperty, 2);
                customCalendar.Children.Add(label2);

                var label3 = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Wednesday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Wednesday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext = weekScheduleInfo.Wednesday
                };

                label3.SetValue(Grid.RowProperty, w + 2);
                label3.SetValue(Grid.ColumnProperty, 3);
                customCalendar.Children.Add(label3);

                var label4 = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Thursday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Thursday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext = weekScheduleInfo.Thursday
                };


                label4.SetValue(Grid.RowProperty, w + 2);
                label4.SetValue(Grid.ColumnProperty, 4);
                customCalendar.Children.Add(label4);

                var label5 = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Friday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Friday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext = weekScheduleInfo.Friday
                };


                label5.SetValue(Grid.RowProperty, w + 2);
                label5.SetValue(Grid.ColumnProperty, 5);
                customCalendar.Children.Add(label5);

                var label6 = new Label()
                {
                    BackgroundColor = Colors.White,
                    Padding = 4,
                    Text = weekScheduleInfo.Saturday.Day,
                    FontSize = fontSize,
                    TextColor = weekScheduleInfo.Saturday.IsAllowed ? Color.FromArgb("#0061AA") : Colors.LightGray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = margin,
                    WidthRequest = margin,
                    GestureRecognizers = { tapGestureRecognizer },
                    BindingContext = weekScheduleInfo.Saturday

                };

                label6.SetValue(Grid.RowProperty, w + 2);
                label6.SetValue(Grid.ColumnProperty, 6);
                customCalendar.Children.Add(label6);

            }
        }
        catch (Exception) { throw; }
    }

    /// <summary>
    /// Acts only on a DateHelper marked IsAllowed; blank cells are never allowed, so their null
    /// Date is not read. The chosen day becomes SelectedDate and its slots are loaded, which then
    /// switches the view to hours.
    /// </summary>
    private void Tap_Tapped(object sender, TappedEventArgs e)
    {
        if (sender is Label lbl)
        {
            if (lbl.BindingContext is DateHelper type)
            {
                if (type.IsAllowed)
                {
                    SelectedDate = type.Date.Value.Date;
                    LoadCapacitySlots(type.Date.Value.Date);
                }
            }
        }
    }

    /// <summary>
    /// Builds the quarter-hour start times for the given day that lie more than 15 minutes after
    /// now and are not fully inside any loaded slot. Each candidate covers start to start plus
    /// 14:59, and a slot removes it only when the slot starts at or before the candidate and ends
    /// at or after its last second. With a slot from 10:00 to 11:00, 10:00 and 10:45 are removed
    /// while 11:00 stays, since 11:14:59 passes the slot's end. A whole future day gives at most 96
    /// entries.
    /// </summary>
    private void BuildHours(DateTime date)
    {
        var starting = date.Date;
        var ending = starting.AddDays(1);
        var list = new List<HourHelper>();
        while (starting < ending)
        {
            // Times at or before now plus 15 minutes are skipped: at 09:50 the cutoff is 10:05, so
            // 10:00 fails and 10:15 is the first offered time. Days before today yield nothing.
            if (starting > DateTime.Now.AddMinutes(15))
            {
                DateTime start = starting;
                var end = starting.AddMinutes(15).AddSeconds(-1);
                // Counts slots that fully contain this quarter hour; any such slot keeps it out of
                // the list, while a slot that only overlaps part of it does not.
                var count = Slots.Where(q => start >= q.Start && end <= q.End).Count();

                if (count == 0)
                {
                    HourHelper hour = new HourHelper
                    {
                        Hour = start.Hour,
                        Minute = start.Minute,
                        Label = "",
                        SelectedDateTime = start
                    };

                    // hh:mm tt gives a 12-hour clock with a leading zero and the AM/PM designator,
                    // so 14:30 shows as 02:30 PM.
                    hour.Label = hour.SelectedDateTime.ToString("hh:mm tt") ?? "";
                    list.Add(hour);
                }
            }
            // Advancing in fixed 15-minute steps from midnight keeps every candidate on a
            // quarter-hour boundary until the next midnight ends the loop.
            starting = starting.AddMinutes(15);
        }

        DefaultHours = list;
    }

    /// <summary>
    /// As async void, the call from Tap_Tapped returns at the first await; the view switches to
    /// hours only after the load returns. A new CapacityManagement is created for each tap and
    /// receives the store, the day and the view model's current order. The scroll position is reset
    /// to the top after switching views.
    /// </summary>
    private async void LoadCapacitySlots(DateTime date)
    {
        var management = new CapacityManagement();

        Slots = await management.LoadCapacitySlots(Store, date, _orderVm.CurrentOrder);
        BuildHours(date);
        IsCalender = false;

        await scrollHolder.ScrollToAsync(0, 0, true);
       

    }

    /// <summary>
    /// Splits SelectedDate's month into Sunday-to-Saturday weeks. Each day fills its weekday cell;
    /// a Saturday closes the week, stores it and resets all seven cells to blanks, and a month not
    /// ending on Saturday gets a final partial week after the loop. For a 31-day month starting on
    /// Friday, the first week holds Friday 1 and Saturday 2 after five blanks, and the sixth holds
    /// only Sunday 31.
    /// </summary>
    private void BuildMonthData()
    {
        var weeks = new List<WeekObject>();
        DateTime date = new DateTime(SelectedDate.Year, SelectedDate.Month, 1);

        // Last day of the month
        DateTime lastDayOfMonth = date.AddMonths(1).AddDays(-1);
        // The loop always runs, since every month has at least 28 days, so this starting value is
        // overwritten; after the loop it holds the last day's weekday.
        DayOfWeek dayOfWeek = DayOfWeek.Saturday;

        DateHelper sunday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
        DateHelper monday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
        DateHelper tuesday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
        DateHelper wednesday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
        DateHelper thursday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
        DateHelper friday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
        DateHelper saturday = new DateHelper() { Day = "", Date = null, IsAllowed = false };

        // Loop through the days of the month
        for (DateTime day = date; day <= lastDayOfMonth; day = day.AddDays(1))
        {
            dayOfWeek = day.DayOfWeek;
            bool IsAllowed = false;
            // With a positive nlDaysInAdvanceLimit, allowed days run from today to today plus the
            // limit inclusive: with a limit of 3 and today the 10th, days 10 to 13 are allowed. A
            // zero or negative limit allows every day from today on. Past days are never allowed.
            if (Store.nlDaysInAdvanceLimit > 0)
            {
                if (day >= DateTime.Now.Date && day <= DateTime.Now.Date.AddDays(Store.nlDaysInAdvanceLimit))
                {
                    IsAllowed = true;
                }
            }
            else
            {
                if (day >= DateTime.Now.Date)
                    IsAllowed = true;
            }

            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    sunday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
                case DayOfWeek.Monday:
                    monday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
                case DayOfWeek.Tuesday:
                    tuesday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
                case DayOfWeek.Wednesday:
                    wednesday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
                case DayOfWeek.Thursday:
                    thursday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
                case DayOfWeek.Friday:
                    friday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
                case DayOfWeek.Saturday:
                    saturday = new DateHelper() { Day = day.Date.Day.ToString(), Date = day, IsAllowed = IsAllowed };
                    break;
            }


            // A Saturday ends the row, so the seven cells gathered so far become one WeekObject.
            if (dayOfWeek == DayOfWeek.Saturday)
            {
                var week = new WeekObject()
                {
                    Sunday = sunday,
                    Monday = monday,
                    Tuesday = tuesday,
                    Wednesday = wednesday,
                    Thursday = thursday,
                    Friday = friday,
                    Saturday = saturday,
                  
                };

                weeks.Add(week);

                // New objects are created rather than clearing the old ones, because the stored
                // week still refers to the previous instances.
                sunday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
                monday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
                tuesday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
                wednesday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
                thursday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
                friday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
                saturday = new DateHelper() { Day = "", Date = null, IsAllowed = false };
            }
        }

        // Without this, a month whose last day is not Saturday would lose its final partial week.
        if (dayOfWeek != DayOfWeek.Saturday)
        {
            var week = new WeekObject()
            {
                Sunday = sunday,
                Monday = monday,
                Tuesday = tuesday,
                Wednesday = wednesday,
                Thursday = thursday,
                Friday = friday,
                Saturday = saturday,
              
            };

            weeks.Add(week);
        }

        // Weeks is replaced only at the end, so buildCalendar never reads a half-built month.
        Weeks = weeks;
    }


    /// <summary>
    /// Completes PageClosedTask with DialogResult, which stays null if the popup closes without
    /// going through BackPressed or an hour confirmation. Clearing BindingContext afterwards
    /// detaches the page's bindings from this page.
    /// </summary>
    protected override void OnDisappearing()
    {
        Tcs.SetResult(DialogResult);
        BindingContext = null;
        base.OnDisappearing();
    }

    protected override async void OnAppearing()
    {
        // Add a small delay to allow animation to complete
        await Task.Delay(500);
        base.OnAppearing();
    }

    /// <summary>
    /// Set just before the popup is popped and read in OnDisappearing to complete PageClosedTask.
    /// </summary>
    public PickupDialogResult DialogResult;
    bool isExpired = false;
    /// <summary>
    /// Back works in two steps: from the hour list it returns to the month grid and keeps the popup
    /// open; from the grid it records a false result and pops the popup, after which OnDisappearing
    /// completes PageClosedTask.
    /// </summary>
    private async void BackPressed(object sender, EventArgs e)
    {
        if (!IsCalender)
            IsCalender = true;
        else
        {
            DialogResult = new PickupDialogResult { Result = false };
            // The pop runs through the dispatcher so the popup is removed on the UI thread; true
            // requests the animated close.
            await Dispatcher.DispatchAsync(async () =>
            {
                 await MopupService.Instance.PopAsync(true);
            });
        }
    }

    /// <summary>
    /// Handles a tap on an hour entry whose BindingContext is an HourHelper: the user confirms the
    /// full date and time in a dialog, and only a true answer stores a successful result with that
    /// time and closes the popup. Declining leaves the hour list open for another choice.
    /// </summary>
    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        if(sender is Label lbl)
        {
            if(lbl.BindingContext is HourHelper hour)
            {
                if(await ServiceProvider.GetService<IDialog>().ShowDialog("Confirmation",$"Pickup up time {hour.SelectedDateTime:dd-MMMM-yyyy hh:mm tt} is this correct", true))
                {
                    DialogResult = new PickupDialogResult { Result = true, PickupDateTime = hour.SelectedDateTime };
                    await Dispatcher.DispatchAsync(async() =>
                    {
                        await MopupService.Instance.PopAsync(true);
                    });
                }
            }
        }
    }
}
