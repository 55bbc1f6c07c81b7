/*
 * Maps each weekday to its own bit, from Sunday 1 to Saturday 64, so several days fit in one mask.
 * For example, Monday and Friday give 2 | 32 = 34.
 */
namespace TalteNor
{
    public class DateFunctions
    {
        public static int GetDayOfWeekCode(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday:
                    return 1;
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 4;
                case DayOfWeek.Wednesday:
                    return 8;
                case DayOfWeek.Thursday:
                    return 16;
                case DayOfWeek.Friday:
                    return 32;
                case DayOfWeek.Saturday:
                    return 64;
            }
            // A value outside the enum gives 0.
            return 0;
        }
    }
}
