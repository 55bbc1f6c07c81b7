/*
 * Picks a pickup time for an order against a store's capacity. ProcessCapcityManagment treats a
 * requested time as expired when it is within 15 minutes. It hands off to CheckCapcityManagment,
 * which accepts the time without asking or asks the user through a capacity dialog or the schedule
 * popup. The chosen slot is then checked again, with a fallback to the next free slot from
 * CalculateNextSlot. IsCapacitySlotStillAvailable decides availability from server capacity
 * records and from blocking appointments that BuildDataTimeSlots builds out of closed hours, fully
 * booked slots and time already passed today. Pickup times move through these methods in UTC and
 * are converted to store-local time with the offset that GetUtcOffSet loads once and keeps in an
 * instance field.
 */
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using TalteNor.ViewModel;
using TalteNor.Views;
using SolleVia.Mobile.Data.Model;
using SolleVia.Mobile.Data;

namespace TalteNor
{
    public class CapacityManagement
    {
        /// <summary>
        /// Holds the store's UTC offset after the first successful load, and -9999 marks it as not
        /// yet loaded. The cache is not keyed by outlet, so one instance returns the first loaded
        /// store's offset for every outletCode.
        /// </summary>
        int currentUtcOffSet = -9999;
        public async Task<int> GetUtcOffSet(int outletCode)
        {
            // Once a load has succeeded, the cached value comes back without a data-source call.
            if (currentUtcOffSet != -9999) return currentUtcOffSet;
            LoadSingleResult<int> result = await ServiceProvider.GetService<IDataSource>().LoadStoreUtcOffset(outletCode);
            // A failed load throws and leaves the field at -9999, so the next call tries again.
            if (result.HasError) throw result.Error;
            currentUtcOffSet = result.Result;
            return currentUtcOffSet;
        }
        /// <summary>
        /// Returns Result true with the pickup time to use, or Result false when the user cancels,
        /// no slot is found or any step throws. IsExpired tells whether the requested time fell
        /// inside the 15-minute lead.
        /// </summary>
        public async Task<PickupDialogResult> ProcessCapcityManagment(bool isExpired,StoreLocation store, OpenOrder order, DateTime? pickupDateTime = null)
        {
            PickupDialogResult result = new PickupDialogResult()
            {
                IsExpired = isExpired,
                PickupDateTime = pickupDateTime,
                Result = false
            };
            try
            {
                // A requested time is expired when it is earlier than 15 minutes from now,
                // compared in UTC. For example, with now at 12:00, a pickup at 12:10 is expired
                // and one at 12:20 is not.
                DateTime curAveDateTime = DateTime.Now.AddMinutes(15).ToUniversalTime();
                if (pickupDateTime != null)
                {
                    if (pickupDateTime.Value < curAveDateTime)
                    {
                        isExpired = true;
                    }
                }
                // This may show a dialog and wait for the user. When an unhandled choice makes it
                // return null, reading dialogResult.Result throws and the catch below handles it.
                PickupDialogResult dialogResult = await CheckCapcityManagment(isExpired, store, order, pickupDateTime);
                result = new PickupDialogResult()
                {
                    IsExpired = isExpired,
                    PickupDateTime = dialogResult.PickupDateTime,
                    Result = dialogResult.Result
                };
                if (dialogResult.Result == true)
                {
                    // The slot may have filled while the user decided, so an accepted time is
                    // checked once more. If it is gone, the next free slot is returned without
                    // asking again, and Result is false only when none exists.
                    if (!await IsCapacitySlotStillAvailable(store, dialogResult.PickupDateTime.Value,order))
                    {
                        DateTime? nextSlot = await CalculateNextSlot(store,order);
                        return new PickupDialogResult()
                        {
                            IsExpired = isExpired,
                            PickupDateTime = nextSlot,
                            Result = nextSlot.HasValue
                        };

                    }
                }
                return result;

            }
            catch (Exception ex)
            {
                // Any failure keeps the originally requested time, reports Result false and
                // carries the expired flag as set above.
                result = new PickupDialogResult()
                {
                    IsExpired = isExpired,
                    PickupDateTime = pickupDateTime,
                    Result = false
                };
                return result;
            }
        }

        /// <summary>
        /// Steps forward 15 minutes at a time and returns the first time that
        /// IsCapacitySlotStillAvailable accepts, or null once the day limit is passed.
        /// </summary>
        private async Task<DateTime?> CalculateNextSlot(StoreLocation store, OpenOrder order)
        {
            try
            {
                int UtcOffset = await GetUtcOffSet(store.OutletCode);
                
                // The first candidate is the current UTC time passed through RoundUp with a
                // 15-minute step, plus 15 minutes. Each rejected candidate moves on by another 15
                // minutes.
                var pickupDateTime = DateTime.UtcNow.RoundUp(TimeSpan.FromMinutes(15)).AddMinutes(15);
                while (true)
                {
                    if (await IsCapacitySlotStillAvailable(store,pickupDateTime,order))
                    {
                        return pickupDateTime;
                    }
                    // The date limit stops the search only when nlDaysInAdvanceLimit is positive.
                    // With zero or less, the loop runs until a slot is accepted or a call throws.
                    // Example: with a limit of 2 and the device clock at Monday 14:00, the first
                    // candidate dated Thursday returns null, since Thursday 00:00 is later than
                    // Wednesday 14:00.
                    if (store.nlDaysInAdvanceLimit > 0)
                    {
                        if (pickupDateTime.Date > DateTime.Now.AddDays(store.nlDaysInAdvanceLimit) )
                        {
                            return null;
                        }
                    }
                    pickupDateTime = pickupDateTime.AddMinutes(15);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Chooses the time to offer. An expired time is offered again if still free, or replaced
        /// by the next free slot. A missing time is replaced by the next free slot. A supplied,
        /// unexpired time is accepted without a dialog.
        /// </summary>
        private async Task<PickupDialogResult> CheckCapcityManagment(bool isExpired,StoreLocation store,OpenOrder order,DateTime? pickupDateTime=null)
        {
            PickupSchedulePage page =null;
            try
            {
                int UtcOffset = await GetUtcOffSet(store.OutletCode);
                string dialogText = "";
                
                if (isExpired)
                {
                    // pickupDateTime must have a value on this branch, because .Value throws
                    // otherwise.
                    if (await IsCapacitySlotStillAvailable(store,pickupDateTime.Value,order))
                    {
                        dialogText = "We are sorry, your pick-up time reservation has expired. ";
                        dialogText = dialogText + $"The slot {Common.GetLocalDateTime(pickupDateTime.Value,UtcOffset):dd-MMM-yyyy hh:mm tt} you selected is still available. ";
                        dialogText = dialogText + "Would you like attempt to pick-up at this time still? If you would like to choose a different time, please view the availability calendar.";
                    }
                    else
                    {
                        // When no next slot exists, nextSlot is null and the .Value in the message
                        // below throws, which ProcessCapcityManagment turns into Result false.
                        var nextSlot = await CalculateNextSlot(store,order);
                        pickupDateTime = nextSlot;
                        dialogText = "We are sorry, your pick-up time reservation has expired. ";
                        dialogText = dialogText + $"The next available pickup-time is {Common.GetLocalDateTime(pickupDateTime.Value, UtcOffset):dd-MMM-yyyy hh:mm tt}. ";
                        dialogText = dialogText + "Would you like attempt to pick-up at this new time? If you would like to choose a different time, please view the availability calendar.";                       
                    }
                }
                else if (pickupDateTime == null)
                {
                    var nextSlot = await CalculateNextSlot(store, order);
                    pickupDateTime = nextSlot;
                    dialogText = "This Castle allows you to schedule a pick- up time for your food. The next open pick-up time is " + pickupDateTime.Value.ConvertToFormattedLocalTimeWithTimezone(store);
                    dialogText = dialogText + ". Want this slot? Click Yes. Want a different time? Check the Crave Time Calendar for open times.";
                }
                // Empty text means a time was supplied and not expired, so it is returned as
                // accepted without asking the user.
                if(string.IsNullOrEmpty(dialogText))
                {
                    return new PickupDialogResult()
                    {
                        Result = true,
                        PickupDateTime = pickupDateTime.Value,
                        IsExpired = false
                    };
                }

                // The user's answer selects a case below, and any value not handled there leaves
                // pickupResult null.
                var result = await ServiceProvider.GetService<IAlert>().ShowCapacityDialog("Choose Your Crave Time",dialogText);

                PickupDialogResult pickupResult = null;
                switch (result)
                {
                    case CapacityResult.Calendar:
                        // The schedule popup is pushed through the UI dispatcher, and awaiting
                        // PageClosedTask holds this method until the popup closes. The time picked
                        // there is converted to UTC to match the rest of the flow.
                        page = new PickupSchedulePage(store,isExpired);
                        await Application.Current.Dispatcher.DispatchAsync(async () =>
                        {
                            await Mopups.Services.MopupService.Instance.PushAsync(page);
                        });
                        await page.PageClosedTask;                      
                        var dialogResult = page.DialogResult;
                        pickupResult = new PickupDialogResult()
                        {
                            Result = dialogResult.Result,
                            PickupDateTime = dialogResult.PickupDateTime.Value.ToUniversalTime(),
                            IsExpired = isExpired
                        };
                        return pickupResult;
                    
                    // Yes accepts the time named in the dialog text, which may be the recomputed
                    // next slot rather than the one requested.
                    case CapacityResult.Yes:
                        return new PickupDialogResult()
                        {
                            Result = true,
                            PickupDateTime = pickupDateTime.Value,
                            IsExpired = isExpired
                        };
                    // Cancel returns no time.
                    case CapacityResult.Cancel:
                        return new PickupDialogResult()
                        {
                            Result = false,
                            IsExpired = isExpired
                        };
                }
                return pickupResult;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                page=null;
            }
        }

        /// <summary>
        /// Builds STORE CLOSED appointments for one day from the store's opening hours. It scans
        /// the day in 15-minute steps and merges consecutive closed steps into one appointment.
        /// </summary>
        public List<Appointment> BuildClosedSlots(StoreLocation store,DateTime date)
        {
            try
            {
                List<Appointment> closedSlots = new List<Appointment>();
                // Days are matched by their English DayOfWeek names. The store needs entries for
                // this day and the day before, because a missing entry is null and throws below.
                OnlineOpeningHour openingHour = store.OpeningHours.FirstOrDefault(q => q.DayName == date.DayOfWeek.ToString());
               
                // The previous day matters because its hours can run past midnight and keep the
                // store open early on this day.
                OnlineOpeningHour prevDay = null;
                switch (openingHour.DayName)
                {
                    case "Monday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Sunday");
                        break;
                    case "Tuesday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Monday");
                        break;
                    case "Wednesday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Tuesday");
                        break;
                    case "Thursday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Wednesday");
                        break;
                    case "Friday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Thursday");
                        break;
                    case "Saturday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Friday");
                        break;
                    case "Sunday":
                        prevDay = store.OpeningHours.FirstOrDefault(q => q.DayName == "Saturday");
                        break;

                }
                // A 24-hour day has no closed time.
                if (openingHour.Is24Hour) return closedSlots;
                var availableSlots = new List<Tuple<DateTime, DateTime>>();
                // A previous day that starts later than it ends ran past midnight, so this day is
                // open from 00:00 until that end time.
                if (prevDay.StartDateTime > prevDay.EndDateTime)
                {
                    var start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                    var end = new DateTime(date.Year, date.Month, date.Day, prevDay.EndDateTime.Value.Hour, prevDay.EndDateTime.Value.Minute, 0);
                    availableSlots.Add(new Tuple<DateTime, DateTime>(start, end));
                }
                // An end earlier than the start means today's hours run past midnight, so the
                // window extends to the next midnight. StartDateTime and EndDateTime are used as
                // they are, so they must fall on date for the comparisons below to match.
                if (openingHour.EndDateTime < openingHour.StartDateTime)
                {
                    availableSlots.Add(new Tuple<DateTime, DateTime>(openingHour.StartDateTime.Value, date.Date.AddDays(1)));
                }
                else
                {
                    availableSlots.Add(new Tuple<DateTime, DateTime>(openingHour.StartDateTime.Value, openingHour.EndDateTime.Value));
                }
                var startTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                var endTime = date.Date.AddDays(1);
                DateTime? startclosed = null;
                DateTime? endclosed = null;
                // The scan includes the step at the next midnight, 97 steps in all. A step is open
                // only when its whole 15 minutes, up to 14:59 past its start, fits inside one
                // window.
                while (startTime <= endTime)
                {
                    var slotItem = availableSlots.Any(q => startTime >= q.Item1 && startTime.AddMinutes(15).AddSeconds(-1) <= q.Item2);
                    if (!slotItem)
                    {
                        // The first closed step starts a run, and each further closed step moves
                        // the run's end. A run is recorded when an open step follows and it has an
                        // end, which takes at least two closed steps.
                        if (startclosed == null)
                        {
                            startclosed = startTime;
                        }
                        else
                        {
                            endclosed = startTime;
                        }
                    }
                    else
                    {
                        if (startclosed != null && endclosed != null)
                        {
                            closedSlots.Add(new Appointment
                            {
                                Start = startclosed.Value,
                                End = endclosed.Value.AddMinutes(15),
                                Subject = $"STORE CLOSED",
                                Id = "CLOSED"
                            });
                            startclosed = null;
                            endclosed = null;
                        }
                        startclosed = null;
                    }
                    startTime = startTime.AddMinutes(15);
                }
                // A closed run that reaches the end of the scan is added here. Example: open 10:00
                // to 22:00 with no overnight carry gives 00:00 to 10:00 from the loop, then 22:00
                // to 00:15 of the next day from this step.
                if (startclosed != null && endclosed != null)
                {
                    if (closedSlots.FirstOrDefault(q => q.Start == startclosed && q.End == endclosed) == null)
                    {
                        closedSlots.Add(new Appointment
                        {
                            Start = startclosed.Value,
                            End = endclosed.Value.AddMinutes(15),
                            Subject = $"STORE CLOSED",
                            Id = "CLOSED"
                        });
                    }
                }
                return closedSlots;
            }
            catch (Exception ex)
            {
                throw;
            }           
        }

        /// <summary>
        /// Returns false for any time within 15 minutes of now. Otherwise it loads the store-local
        /// day's capacity records. The slot is free when its record has available places, or else
        /// when its local time lies in none of the blocking appointments.
        /// </summary>
        public async Task<bool> IsCapacitySlotStillAvailable(StoreLocation store, DateTime pickupDateTime,OpenOrder order)
        {
            try
            {
                int utcOffset = await GetUtcOffSet(store.OutletCode);
                if (pickupDateTime <= DateTime.UtcNow.AddMinutes(15))
                {
                    return false;
                }
                // Records are requested for the store-local date of the pickup, derived with the
                // cached offset.
                LoadResult< CapacityManagmentSlots> results = await ServiceProvider.GetService<IDataSource>().LoadCapacitySlots(store.OutletCode,Common.GetLocalDateTime(pickupDateTime, utcOffset).Date, order);
                if (results.HasError) throw results.Error;
                var list = results.Results.ToList();
                // A record counts only when its dPickupDateTime equals the local pickup time
                // exactly. A record with no free places falls through to the appointment check.
                var slots = list.FirstOrDefault(q => q.dPickupDateTime == Common.GetLocalDateTime(pickupDateTime, utcOffset));
                if (slots != null)
                {
                    if (slots.nlAvailableSlots > 0) return true;
                }
                
                // The interval test includes both ends, so a time equal to an appointment's End
                // counts as inside it.
                var slotItem = (await BuildDataTimeSlots(store, Common.GetLocalDateTime(pickupDateTime, utcOffset), list)).Any(q => Common.GetLocalDateTime(pickupDateTime, utcOffset) >= q.Start && Common.GetLocalDateTime(pickupDateTime, utcOffset) <= q.End);

                if (!slotItem)
                {
                    return true;
                }              
                return false;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads one day's capacity records for the store and turns them into blocking
        /// appointments. Data-source errors are rethrown.
        /// </summary>
        public async Task<List<Appointment>> LoadCapacitySlots(StoreLocation store, DateTime date,OpenOrder order)
        {
            try
            {
                LoadResult<CapacityManagmentSlots> results = await ServiceProvider.GetService<IDataSource>().LoadCapacitySlots(store.OutletCode, date, order);
                if (results.HasError) throw results.Error;
                return await BuildDataTimeSlots(store, date, results.Results.ToList());
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds NOT AVAILABLE entries to the day's closed appointments for fully booked slots. On
        /// the current day it also adds them for steps from midnight up to now.
        /// </summary>
        public async Task<List<Appointment>> BuildDataTimeSlots(StoreLocation store, DateTime date,List<CapacityManagmentSlots> result)
        {
            try
            {
                int utcOffset = await GetUtcOffSet(store.OutletCode);
                var temp = BuildClosedSlots(store, date);
                result.ForEach(q =>
                {
                    // A slot is fully booked when NoOfSlots reaches nlCapacityManagementOrdersQty.
                    // It is skipped when an appointment already starts at the same local time.
                    if (q.NoOfSlots >= store.nlCapacityManagementOrdersQty)
                    {
                        if (temp.FirstOrDefault(z => z.Start == Common.GetLocalDateTime(q.dPickupDateTime, utcOffset)) == null)
                        {
                            temp.Add(new Appointment
                            {
                                Start = Common.GetLocalDateTime(q.dPickupDateTime,utcOffset),
                                End = Common.GetLocalDateTime(q.dPickupDateTime.AddMinutes(15).AddSeconds(-1),utcOffset),
                                Subject = "NOT AVAILABLE",
                                Id = "NOTAVAILABLE"
                            });
                        }
                    }
                });
                // Only a date at exactly midnight of the device's current day matches, so a date
                // that carries a time of day skips this block.
                if (date == DateTime.Now.Date)
                {
                    var start = DateTime.Now.Date;
                    // Each step from midnight up to the rounded current time that no single
                    // appointment fully covers is blocked as elapsed.
                    while (start <= DateTime.Now.RoundUp(TimeSpan.FromSeconds(15)))
                    {
                        if (temp.FirstOrDefault(z => start >= z.Start && start.AddMinutes(15).AddSeconds(-1) <= z.End) == null)
                        {
                            temp.Add(new Appointment
                            {
                                Start = start,
                                End = start.AddMinutes(15).AddSeconds(-1),
                                Subject = "NOT AVAILABLE",
                                Id = "NOTAVAILABLE"
                            });
                        }
                        start = start.AddMinutes(15);
                    }
                }
                return temp;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
