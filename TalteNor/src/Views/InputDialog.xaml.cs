/*
 * Carries a dialog's outcome as a flag plus entered text.
 */
namespace TalteNor.Views;

public class InputDialogResult {
    public bool Result { get; set; }
    /// <summary>
    /// Null until assigned, since it has no initializer.
    /// </summary>
    public string InputText { get; set; }
}
