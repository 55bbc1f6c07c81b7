namespace TalteNor
{
    /// <summary>
    /// Hint kinds for AccessibilityFunctions.GetAccessibilityHelp; each value is the code its
    /// switch takes.
    /// </summary>
    public enum AccessibilityType
    {
        Click = 1,
        Change = 2,
        ReOrder = 6,
        Expand = 7,
        Reduce = 8
    }
}
