/*
 * Screen orientations; None is declared last, so the default value is Landscape, not None.
 */
namespace TalteNor.Model
{
    public enum ScreenType
    {
        Landscape,
        Portrait,
        None,
    }
}
