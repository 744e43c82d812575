using System;

namespace cnfbi
{
	/// <summary>
	/// Marks fields that hold the state of their type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	internal sealed class rxviiAttribute : Attribute
	{
	}
}
