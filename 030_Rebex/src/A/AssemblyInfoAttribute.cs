/*
 * Declares an internal attribute taking one string; the constructor ignores the argument, so
 * applying it only marks the target.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace A
{
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "A", Justification = "Reviewed")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "str", Justification = "Reviewed")]
	internal class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
