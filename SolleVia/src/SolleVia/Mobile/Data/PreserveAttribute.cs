using System;

namespace SolleVia.Mobile.Data
{
	// NOTE: This class must not be renamed. IL Linker hardcodes the "Preserve" and "Conditional" attributes
	//
	// This class is included in each container class that has its members 
	// trimmed by the IL Linker. It allows for marking individual members, 
	// along with conditional ones, for preservation.
	public sealed class PreserveAttribute : Attribute
	{
		/// <summary>
		/// True keeps every member of the marked type, not just the marked member.
		/// </summary>
		public bool AllMembers;
		/// <summary>
		/// True keeps the member only when its containing type is kept as well.
		/// </summary>
		public bool Conditional;
	}
}
