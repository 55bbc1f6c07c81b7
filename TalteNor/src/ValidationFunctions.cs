/*
 * Checks strings against fixed patterns for phone numbers and email addresses.
 */
using System.Text.RegularExpressions;

namespace TalteNor
{
    public class ValidationFunctions
    {
        public static bool IsPhoneNumber(string  value)
        {
            // Matches ten digits grouped 3, 3 and 4, with optional parentheses around the first
            // group and an optional dash, dot or space between groups, as in (555) 123-4567.
            Regex regex = new Regex(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$");
            if (regex.IsMatch(value))
            {
                return true;
            }
            return false;
        }
	   public static bool IsEmail(string  value)
        {
            Regex regex = new Regex(@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
            if (regex.IsMatch(value))
            {
                return true;
            }
            return false;
        }
    }
}
