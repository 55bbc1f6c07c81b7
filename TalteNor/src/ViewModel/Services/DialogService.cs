/*
 * Shows alerts and action sheets on the current page and returns the user's choice as a bool, a
 * modifier or an enum value. Every call is marshalled to the main thread. Each method resolves the
 * navigation service from the container at call time, so the page used is whichever one is current
 * then. The choice is captured in a local inside the main-thread lambda and returned once that
 * call completes. Any failure, including a missing page, is swallowed and turned into a neutral
 * result: false, null or Cancel.
 */
using TalteNor.ViewModel.Interfaces;
using System;
using System.Linq;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Forms;
using TalteNor.Model;
using SolleVia.Mobile.Data.Model;
using GalaSoft.MvvmLight.Ioc;

namespace TalteNor.ViewModel.Services
{

    public class DialogService : IDialog
    {
        /// <summary>
        /// Evaluated once when the service is created, so attaching a debugger later does not
        /// switch this instance to detailed messages.
        /// </summary>
        public bool IsDebug = (Debugger.IsAttached);

        /// <summary>
        /// Builds the text from the exception: only its message in normal runs, or the full message
        /// plus the stack trace with a debugger attached. With allowCancel the result is true for
        /// OK and false for CANCEL; without it the result is true once the alert closes.
        /// </summary>
        public async Task<bool> ShowDialog(string title, Exception ex,bool allowCancel)
        {
            string message;
            try
            {
                message = ex?.Message + "\n\n";
                if (IsDebug)
                {
                    message = ex?.FullMessage(false) + "\n\n" + ex.StackTrace;
                }
                // A message containing this fixed limit notice gets a fixed, friendlier title in
                // place of the caller's title.
                if (message.Contains("Sorry. For now this Castle is limiting the number of"))
                {
                    title = "Hey Craver !";
                }
                if (allowCancel)
                {
                    var response = false;

                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                       response = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, "OK", "CANCEL");
                    });
                    return response;
                }
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, "OK");
                });
                return true;

            }
            catch (Exception)
            {
                return false;
            }


        }
        /// <summary>
        /// Same flow as the exception overload, but the message text is used exactly as given.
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
                    var response = false;
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        response = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, "OK", "CANCEL");
                    });
                    return response;
                }
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, "OK");
                });
                return true;
            }
            catch (Exception)
            {
                return false;
            }


        }
        /// <summary>
        /// Like the string overload, but with caller-chosen button labels; when cancel is allowed,
        /// okText gives true and cancelText gives false.
        /// </summary>
        public async Task<bool> ShowDialog(string title, string message, bool allowCancel, string okText, string cancelText)
        {
            try
            {

                if (message.Contains("Sorry. For now this Castle is limiting the number of"))
                {
                    title = "Hey Craver !";
                }
                if (allowCancel)
                {
                    var response = false;
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        response = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, okText, cancelText);
                    });
                    return response;
                }
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, okText);
                });
                return true;
            }
            catch
            {
                return false;
            }


        }
        /// <summary>
        /// Shows a plain OK or OK/CANCEL alert and, unlike the ShowDialog overloads, applies no
        /// title substitution.
        /// </summary>
        public async Task<bool> ShowDialogWithDialer(string title, string message, string phoneNumber, bool allowCancel)
        {
            try
            {
               
                if (allowCancel)
                {
                    var response = false;
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        response = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, "OK", "CANCEL");
                    });
                    return response;
                }
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayAlert(title, message, "OK");
                });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists modifier descriptions sorted by nlOrder and maps the tapped text back to an item.
        /// "Cancel" serves as both the cancel button label and the starting result.
        /// </summary>
        public async Task<OnlineWebPackageProductModifier> ShowPackageProductModifiers(string selectionMessage, System.Collections.Generic.IEnumerable<OnlineWebPackageProductModifier> items, object extraObjects)
        {
            try
            {
                var result = "Cancel";
                // Reuses the input when it is already a list; otherwise it is enumerated once, so
                // sorting and the later lookup read the same items.
                var itemsList = items as System.Collections.Generic.IList<OnlineWebPackageProductModifier> ?? items.ToList();
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                result = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayActionSheet(selectionMessage, result, null, itemsList.OrderBy(q => q.nlOrder).Select(q => q.tWebModifierDescription).ToArray());
                });
                // The cancel label returns null. Any other text picks the first item with that
                // description in input order, not display order, so duplicate descriptions resolve
                // to the earliest input item. Text that matches no item also gives null.
                if (result == "Cancel") return null;
                return itemsList.FirstOrDefault(q => q.tWebModifierDescription == result);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<DeleteOptions> ShowDeleteMenu(string caption, object extraObjects)
        {
            try
            {
                string[] options = { "Delete Selected Item", "Delete All Items", "Delete Order" };
                var result = "Cancel";
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    result = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayActionSheet(caption, result, null, options);
                });
                // The tapped label is mapped back to an enum value; any label not listed,
                // including a null result, leaves Cancel.
                var selectedResult = DeleteOptions.Cancel;
                switch (result)
                {
                    case "Delete Selected Item":
                        selectedResult = DeleteOptions.DeleteSelectedItem;
                        break;
                    case "Delete All Items":
                        selectedResult = DeleteOptions.DeleteAllItems;
                        break;
                    case "Delete Order":
                        selectedResult = DeleteOptions.DeleteOrder;
                        break;
                    case "Cancel":
                        selectedResult = DeleteOptions.Cancel;
                        break;
                }
                return selectedResult;
            }
            catch (Exception)
            {
                return DeleteOptions.Cancel;
            }
        }
        public async Task<CapacityResult> ShowCapacityDialog(string message)
        {
            try
            {
                string[] options = { "Yes", "Calendar" };
                // This "No" is only a placeholder that the sheet's answer overwrites; the sheet's
                // own cancel label is "Cancel".
                var result = "No";
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    result = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayActionSheet(message, "Cancel", null, options);
                });
                // Unmatched text stays Cancel, so a leftover "No" never maps to a choice.
                var selectedResult = CapacityResult.Cancel;
                switch (result)
                {
                    case "Yes":
                        selectedResult = CapacityResult.Yes;
                        break;
                    case "Calendar":
                        selectedResult = CapacityResult.Calendar;
                        break;
                    case "Cancel":
                        selectedResult = CapacityResult.Cancel;
                        break;
                }
                return selectedResult;

            }
            catch (Exception)
            {
                return CapacityResult.Cancel;
            }
        }
        public async Task<DeliveryResult> ShowDeliveryDialog(string message)
        {
            try
            {
                // Two choices; the cancel button and any other result map to Cancel.
                string[] options = { "Delivery", "Pickup" };
                var result = "Cancel";
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    result = await SimpleIoc.Default.GetInstance<IMobileNavigation>().CurrentPage.DisplayActionSheet(message, "Cancel", null, options);
                });
                var selectedResult = DeliveryResult.Cancel;
                switch (result)
                {
                    case "Delivery":
                        selectedResult = DeliveryResult.Delivery;
                        break;
                    case "Pickup":
                        selectedResult = DeliveryResult.Pickup;
                        break;
                    case "Cancel":
                        selectedResult = DeliveryResult.Cancel;
                        break;
                }
                return selectedResult;

            }
            catch (Exception)
            {
                return DeliveryResult.Cancel;
            }
        }
    }
}
