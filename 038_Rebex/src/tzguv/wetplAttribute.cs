using System;

namespace tzguv
{
	/// <summary>
	/// Marks fields that hold the state of their type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	internal sealed class wetplAttribute : Attribute
	{
	}
}
