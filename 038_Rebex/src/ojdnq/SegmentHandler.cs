/*
 * Synchronous counterpart of AsyncSegmentHandler: it takes a segment and returns an int.
 */
using System;
namespace ojdnq;
internal delegate int SegmentHandler<T0>(ArraySegment<T0> segment);
