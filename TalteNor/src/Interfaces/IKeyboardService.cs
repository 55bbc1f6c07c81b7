namespace TalteNor.Interfaces
{
    /// <summary>
    /// Hides the platform's soft keyboard.
    /// </summary>
    public interface IKeyboardService
    {
        void CloseKeyboard();
    }
}
