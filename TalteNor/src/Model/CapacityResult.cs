/*
 * Three outcomes of a capacity dialog; Calendar is 0 and so the default.
 */
namespace TalteNor.Model
{
    public enum CapacityResult
    {
        Calendar ,
        Yes, 
        Cancel
    }
}
