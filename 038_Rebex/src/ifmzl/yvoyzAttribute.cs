using System;

namespace ifmzl
{
	/// <summary>
	/// Marks fields that hold the state of their type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	internal sealed class yvoyzAttribute : Attribute
	{
	}
}
