/*
 * A synchronous delegate that reads into an array segment and returns an int, and a three-stage
 * read state.
 */
using System;
 
#pragma warning disable CA1416
namespace oxiyh {
internal delegate int SegmentReader <T>(ArraySegment<T> segment);
internal enum ReadState {
Initial,
Active,
Finished,
}
}
