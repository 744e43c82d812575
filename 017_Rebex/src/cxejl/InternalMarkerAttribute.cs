/*
 * Declares an empty attribute that tags internal types, including itself.
 */
using System;

namespace cxejl
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : Attribute
	{
		public InternalMarkerAttribute()
		{
		}
	}
}
