/*
 * Delegate that takes an ArraySegment of T0 and returns a taqgv of int.
 */
using System;

namespace fenronix
{
	internal delegate taqgv<int> SegmentOperation<T0>(ArraySegment<T0> segment);
}
