/*
 * Convert Java boxed Integer and Boolean values to .NET values by parsing their string form.
 */
using System;
using Java.Lang;

namespace TalteNor.Droid
{
	public static class Extentions
	{
		/// <summary>
		/// A null Integer gives null, while text that fails to parse gives 0.
		/// </summary>
		public static int? GetSafeInt(this Integer value)
		{

			try
			{
				var val = 0;
				if (value == null)
					return null;

				var parse = int.TryParse(value.ToString(),out val);

				if (parse)
					return val;
						
				return 0;
			}
			catch (System.Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// A null or unparseable value gives false. Java's "true" and "false" text parses because
		/// bool.TryParse ignores case.
		/// </summary>
		public static bool GetSafeBool(this Java.Lang.Boolean value)
		{

			try
			{
				var val = false;
				if (value == null)
					return false;

				var parse = bool.TryParse(value.ToString(), out val);

				if (parse)
					return val;

				return false;
			}
			catch (System.Exception)
			{
				throw;
			}

		}
	}
}
