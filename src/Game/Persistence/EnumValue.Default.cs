using System;

namespace Game.Persistence
{
	internal sealed partial class EnumValue
	{
		/// <summary>
		/// The enum value that stands in for a missing one.
		/// </summary>
		public static readonly EnumValue DefaultEnum = new EnumValue(TypeCode.Empty);
	}
}
