/*
 * Declares two internal attributes, each tagged with InternalMarkerAttribute; ModuleTagAttribute
 * stores one integer for its module.
 */
using System;

namespace msvcr
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : Attribute
	{
		public InternalMarkerAttribute()
		{
		}
	}

	/// <summary>
	/// A module can carry only one of these tags.
	/// </summary>
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[InternalMarker]
	internal sealed class ModuleTagAttribute : Attribute
	{
		public ModuleTagAttribute(int value)
		{
			this.Value = value;
		}

		public readonly int Value;
	}
}
