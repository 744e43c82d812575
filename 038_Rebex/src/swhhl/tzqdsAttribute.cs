using System;

namespace swhhl
{
	/// <summary>
	/// Marks fields of the value types that hold their state.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	internal sealed class tzqdsAttribute : Attribute
	{
	}
}
