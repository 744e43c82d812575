using System;

namespace uvvnq
{
	/// <summary>
	/// Marks fields that hold the state of their type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false)]
	internal sealed class ouswuAttribute : Attribute
	{
	}
}
