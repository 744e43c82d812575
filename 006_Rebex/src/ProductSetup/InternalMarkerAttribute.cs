/*
 * Declares an empty attribute with no data, which is applied to itself.
 */
using System;

namespace ProductSetup
{
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute
    {
        public InternalMarkerAttribute()
        {
        }
    }
}
