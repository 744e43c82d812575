using System;

namespace idwzl
{
	/// <summary>
	/// Applies to fields only. Every flag is false unless set where the attribute is used.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal class psyet : Attribute
	{
		public bool wiimw;
		public bool pduto;
		public bool choie;
		public bool qaski;
		public bool doxsf;
	}
}
