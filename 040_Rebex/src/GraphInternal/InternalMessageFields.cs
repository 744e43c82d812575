/*
 * Casts single-bit values, 2^28, 2^29 and 2^30, into GraphMessageFields, so the three never
 * overlap each other.
 */
using Rebex.Net;

namespace GraphInternal
{
    internal static class InternalMessageFields
    {
        public const GraphMessageFields Id = (GraphMessageFields)268435456;
        public const GraphMessageFields Mime = (GraphMessageFields)536870912;
        public const GraphMessageFields Flag = (GraphMessageFields)1073741824;
    }
}
