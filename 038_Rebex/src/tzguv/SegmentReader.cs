/*
 * Delegate that reads into an ArraySegment<T> and returns an int.
 */
namespace tzguv;

using System;

internal delegate int SegmentReader<T>(ArraySegment<T> segment);
