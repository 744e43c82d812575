using System;

namespace idwzl
{
	/// <summary>
	/// Applies to fields and methods (017 Telnet marks its Start methods). Every flag is false unless set where the attribute is used.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Method)]
	internal class psyet : Attribute
	{
		public bool wiimw;
		public bool pduto;
		public bool choie;
		public bool qaski;
		public bool doxsf;
	}
}
