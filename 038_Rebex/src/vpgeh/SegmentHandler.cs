/*
 * Callback that takes an ArraySegment, a view of part of an array without a copy, and returns an
 * int.
 */
using System;

namespace vpgeh
{
	internal delegate int SegmentHandler<T>(ArraySegment<T> segment);
}
