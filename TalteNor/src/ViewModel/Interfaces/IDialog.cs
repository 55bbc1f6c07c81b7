/*
 * Contract for user dialogs; every method is asynchronous and resolves to the answer, such as a
 * bool, CapacityResult, DeliveryResult or DeleteOptions.
 */
using TalteNor.Model;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.ViewModel.Interfaces
{
    public interface IDialog
    {
        Task<CapacityResult> ShowCapacityDialog(string message);
        Task<DeliveryResult> ShowDeliveryDialog(string message);
        Task<bool> ShowDialog(string title, Exception ex, bool allowCancel = false);
        Task<bool> ShowDialog(string title, string message, bool allowCancel = false);
        /// <summary>
        /// The two shorter overloads default allowCancel to false; this one requires it and also
        /// takes the button texts.
        /// </summary>
        Task<bool> ShowDialog(string title, string message, bool allowCancel, string okText, string cancelText);
        Task<bool> ShowDialogWithDialer(string title, string message, string phoneNumber, bool allowCancel);
        Task<OnlineWebPackageProductModifier> ShowPackageProductModifiers(string selectionMessage, IEnumerable<OnlineWebPackageProductModifier> items, object extraObjects);
        Task<DeleteOptions> ShowDeleteMenu(string caption, object extraObjects);
    }
}
