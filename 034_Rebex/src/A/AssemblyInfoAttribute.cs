using System;

namespace A
{
	// this attribute is for compatibility with Rebex, that uses it to extract build number
	internal class AssemblyInfoAttribute : Attribute
	{
		/// <summary>
		/// The argument is ignored; only the presence of the attribute on the assembly matters.
		/// </summary>
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
