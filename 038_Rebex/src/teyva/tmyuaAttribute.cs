using System;

namespace teyva
{
	/// <summary>
	/// Marks fields that hold the state of their type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	internal sealed class tmyuaAttribute : Attribute
	{
	}
}
