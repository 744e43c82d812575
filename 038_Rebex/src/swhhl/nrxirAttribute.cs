using System;

namespace swhhl
{
	/// <summary>
	/// Marks the static helper classes and methods that take the value they work on as their first
	/// argument; callers call them through the class name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = false)]
	internal sealed class nrxirAttribute : Attribute
	{
	}
}
