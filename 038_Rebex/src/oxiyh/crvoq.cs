/*
 * A three-level operation mode, and a delegate that reads asynchronously into an array segment and
 * yields an int.
 */
using System;
 
#pragma warning disable CA1416
namespace oxiyh {
internal enum OperationMode {
None, 
Partial, 
Full, 
}
internal delegate System.Threading.Tasks.Task<int> AsyncSegmentReader<T>(ArraySegment<T> segment);
}
