/*
 * Shows alerts and choice sheets on the current page and turns the user's answer into a bool, a
 * chosen modifier or an enum value. Each method dispatches onto the application dispatcher, awaits
 * the alert inside that dispatched lambda, and copies the answer out through a captured local
 * before returning it. Any exception is swallowed and becomes a negative result (false, null or
 * Cancel), so callers never see a dialog failure. A separate IHelpInfo class in the same file
 * returns fixed device and log values.
 */
using TalteNor.Interfaces;
using TalteNor.Model;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Services
{
    /// <summary>
    /// Implements the view-model IDialog contract; every method resolves IMobileNavigation through
    /// ServiceProvider.Current at call time, so the page used is whatever is current when the
    /// dialog opens.
    /// </summary>
    public class DialogService : global::TalteNor.ViewModel.Interfaces.IDialog
    {
        /// <summary>
        /// When true, the exception overload shows the FullMessage() text followed by the stack
        /// trace instead of only the exception message; it starts true and, as a public field, any
        /// caller can change it.
        /// </summary>
        public bool IsDebug = true;

        public async Task<bool> ShowDialog(string title, Exception ex, bool allowCancel)
        {
            try
            {
                // Default text is the message followed by two newlines; with a null exception this
                // is just the two newlines.
                string message = ex?.Message + "\n\n";
                if (IsDebug)
                {
                    message = ex?.FullMessage() + "\n\n" + ex.StackTrace;
                }

                // A message containing this fixed sentence has its title replaced by a fixed one,
                // whatever the caller passed; the two string overloads make the same check,
                // ShowDialogWithDialer does not.
                if (message.Contains("Sorry. For now this Castle is limiting the number of"))
                {
                    title = "Hey Craver !";
                }

                // With cancel allowed, the result is whether OK was pressed; otherwise only an OK
                // button is shown and the method returns true once it is closed.
                if (allowCancel)
                {
                    // Set inside the dispatched lambda; DispatchAsync completes only after the
                    // awaited alert, so the value is filled in by the time it is returned.
                    bool returnValue = false;
                    await Application.Current.Dispatcher.DispatchAsync(
                        async () =>
                        {
                            returnValue = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                                .DisplayAlert(title, message, "OK", "CANCEL");
                        });
                    return returnValue;
                }

                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayAlert(title, message, "OK");
                    });

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same flow as the exception overload but the message is shown as given; a null message
        /// throws in Contains and so yields false.
        /// </summary>
        public async Task<bool> ShowDialog(string title, string message, bool allowCancel)
        {
            try
            {
                if (message.Contains("Sorry. For now this Castle is limiting the number of"))
                {
                    title = "Hey Craver !";
                }

                if (allowCancel)
                {
                    bool returnValue = false;
                    await Application.Current.Dispatcher.DispatchAsync(
                        async () =>
                        {
                            returnValue = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                                .DisplayAlert(title, message, "OK", "CANCEL");
                        });

                    return returnValue;
                }

                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayAlert(title, message, "OK");
                    });

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Like the string overload but with caller-chosen labels; when cancel is not allowed,
        /// okText labels the only button.
        /// </summary>
        public async Task<bool> ShowDialog(string title, string message, bool allowCancel, string okText,
            string cancelText)
        {
            try
            {
                if (message.Contains("Sorry. For now this Castle is limiting the number of"))
                {
                    title = "Hey Craver !";
                }

                if (allowCancel)
                {
                    bool returnValue = false;
                    await Application.Current.Dispatcher.DispatchAsync(
                        async () =>
                        {
                            returnValue = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                                .DisplayAlert(title, message, okText, cancelText);
                        });

                    return returnValue;
                }

                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayAlert(title, message, okText);
                    });

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the same OK/CANCEL or OK-only alert as the string overload, without the
        /// fixed-title substitution.
        /// </summary>
        public async Task<bool> ShowDialogWithDialer(string title, string message, string phoneNumber,
            bool allowCancel)
        {
            try
            {
                if (allowCancel)
                {
                    bool returnValue = false;

                    await Application.Current.Dispatcher.DispatchAsync(
                        async () =>
                        {
                            returnValue = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                                .DisplayAlert(title, message, "OK", "CANCEL");
                        });

                    return returnValue;
                }

                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayAlert(title, message, "OK");
                    });

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick one modifier from an action sheet and returns that item, or null on
        /// cancel or on any exception, including a null items sequence.
        /// </summary>
        public async Task<OnlineWebPackageProductModifier> ShowPackageProductModifiers(string selectionMessage,
            IEnumerable<OnlineWebPackageProductModifier> items, object extraObjects)
        {
            try
            {
                // Starts as "Cancel" and is passed as the sheet's cancel label, so choosing cancel
                // produces exactly this string for the check below.
                string result = "Cancel";
                // Reuses the sequence if it is already a list, otherwise materialises it once so
                // the button list and the lookup read the same items.
                IList<OnlineWebPackageProductModifier> toggleButtonChoices =
                    items as IList<OnlineWebPackageProductModifier> ?? items.ToList();

                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        // Buttons are the descriptions sorted by nlOrder, with no destructive
                        // button.
                        result = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayActionSheet(selectionMessage, result, null,
                                toggleButtonChoices.OrderBy(q => q.nlOrder).Select(q => q.tWebModifierDescription)
                                    .ToArray());
                    });
                if (result == "Cancel")
                {
                    return null;
                }

                // Maps the chosen label back by description: if two items share a description, the
                // first in input order wins, not the first in nlOrder order; an unmatched label
                // gives null, and an item described as "Cancel" can never be returned.
                return toggleButtonChoices.FirstOrDefault(q => q.tWebModifierDescription == result);
            }
            catch
            {
                return null;
            }
        }

        public async Task<DeleteOptions> ShowDeleteMenu(string caption, object extraObjects)
        {
            try
            {
                // The labels here must match the switch cases below exactly, since the result is
                // mapped by string comparison.
                string[] options = new[] { "Delete Selected Item", "Delete All Items", "Delete Order" };
                string result = "Cancel";
                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        result = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayActionSheet(caption, result, null, options);
                    });

                // Any label not covered by the switch leaves this default of Cancel.
                DeleteOptions returnValue = DeleteOptions.Cancel;
                switch (result)
                {
                    case "Delete Selected Item":
                    {
                        returnValue = DeleteOptions.DeleteSelectedItem;
                        break;
                    }
                    case "Delete All Items":
                    {
                        returnValue = DeleteOptions.DeleteAllItems;
                        break;
                    }
                    case "Delete Order":
                    {
                        returnValue = DeleteOptions.DeleteOrder;
                        break;
                    }
                    case "Cancel":
                    {
                        returnValue = DeleteOptions.Cancel;
                        break;
                    }
                }

                return returnValue;
            }
            catch
            {
                return DeleteOptions.Cancel;
            }
        }

        /// <summary>
        /// Offers Yes and Calendar plus a Cancel button and maps the chosen label to
        /// CapacityResult.
        /// </summary>
        public async Task<CapacityResult> ShowCapacityDialog(string message)
        {
            try
            {
                string[] options = new[] { "Yes", "Calendar" };
                // "No" is not a switch case, so if the result stayed unchanged it would map to
                // Cancel through the default below.
                string result = "No";
                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        result = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayActionSheet(
                                message,
                                "Cancel", null, options);
                    });

                // Default for any unmatched label; the sheet's "Cancel" button also maps here
                // explicitly.
                CapacityResult returnValue = CapacityResult.Cancel;
                switch (result)
                {
                    case "Yes":
                    {
                        returnValue = CapacityResult.Yes;

                        break;
                    }
                    case "Calendar":
                    {
                        returnValue = CapacityResult.Calendar;

                        break;
                    }
                    case "Cancel":
                    {
                        returnValue = CapacityResult.Cancel;

                        break;
                    }
                }

                return returnValue;
            }
            catch (Exception)
            {
                return CapacityResult.Cancel;
            }
        }

        /// <summary>
        /// Offers Delivery or Pickup plus Cancel; labels outside the switch, and any exception,
        /// give DeliveryResult.Cancel.
        /// </summary>
        public async Task<DeliveryResult> ShowDeliveryDialog(string message)
        {
            try
            {
                string[] options = new[] { "Delivery", "Pickup" };
                string result = "Cancel";
                await Application.Current.Dispatcher.DispatchAsync(
                    async () =>
                    {
                        result = await ServiceProvider.Current.GetService<IMobileNavigation>().CurrentPage
                            .DisplayActionSheet(message, "Cancel", null, options);
                    });

                DeliveryResult returnValue = DeliveryResult.Cancel;
                switch (result)
                {
                    case "Delivery":
                    {
                        returnValue = DeliveryResult.Delivery;
                        break;
                    }
                    case "Pickup":
                    {
                        returnValue = DeliveryResult.Pickup;
                        break;
                    }
                    case "Cancel":
                    {
                        returnValue = DeliveryResult.Cancel;
                        break;
                    }
                }

                return returnValue;
            }
            catch (Exception)
            {
                return DeliveryResult.Cancel;
            }
        }
    }

    /// <summary>
    /// IHelpInfo implementation that touches no device or file: it reports no log file, empty log
    /// text and device id, a 100 percent scale and fixed server and version strings, and ignores
    /// writes.
    /// </summary>
    internal class DummyHelpService : IHelpInfo
    {
        /// <summary>
        /// Plain stored value; nothing in this class reads or sets it.
        /// </summary>
        public string APNSToken { get; set; }

        /// <summary>
        /// Reports success without deleting anything, consistent with LogFileExists returning
        /// false.
        /// </summary>
        public bool DeleteLogFile()
        {
            return true;
        }

        public string ErrorLogText()
        {
            return "";
        }

        public string GetDeviceId()
        {
            return "";
        }

        public string GetValralioInfo()
        {
            return "Cheetah Dummy Server";
        }

        public int GetScalePercent()
        {
            return 100;
        }

        public string GetVersionInformation()
        {
            return "8.0.0.0";
        }

        public bool LogFileExists()
        {
            return false;
        }

        /// <summary>
        /// Discards the message, which is why ErrorLogText stays empty.
        /// </summary>
        public void WriteToLogFile(string message)
        {
        }
    }
}
