using System.Threading.Tasks;

namespace TalteNor.Interfaces
{
    /// <summary>
    /// Platform help for controls: opening a picker's dialog, focusing an entry and selecting its
    /// text.
    /// </summary>
    public interface IDeviceHelper
    {
        Task OpenDatePicker(DatePicker datepicker);

        Task OpenTimePicker(TimePicker timepicker);

        Task SelectAllTextEntry(Entry entry, bool focus = true);

        Task FocusEntry(Entry entry);
    }
}
