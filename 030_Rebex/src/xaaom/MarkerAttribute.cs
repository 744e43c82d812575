/*
 * Defines an empty sealed attribute with no data, which is also applied to its own declaration.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace xaaom
{
	[Marker]
	[SuppressMessage("", "CA1019")]
	[SuppressMessage("", "CA1813")]
	internal sealed class MarkerAttribute : Attribute
	{
		public MarkerAttribute()
		{
		}
	}
}
