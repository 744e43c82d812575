/*
 * Declares an empty attribute that holds no data and is applied to its own declaration.
 */
using System;

namespace xaaom {
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute {
    }
}
