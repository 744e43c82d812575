/*
 * Declares a parameterless marker attribute, which is also applied to itself.
 */
using System;

namespace xeoqy;

[InternalMarkerAttribute]
internal sealed class InternalMarkerAttribute : System.Attribute
{
	public InternalMarkerAttribute()
	{
	}
}
