/*
 * Delegate that takes an ArraySegment<T> to write and returns an int.
 */
namespace tzguv;

using System;

internal delegate int SegmentWriter<T>(ArraySegment<T> segment);
