/*
 * Contract for showing a titled capacity dialog and awaiting the user's CapacityResult choice.
 */
using TalteNor.Model;

namespace TalteNor.ViewModel.Interfaces;

public interface IAlert
{
    Task<CapacityResult> ShowCapacityDialog(string title, string message);
}
