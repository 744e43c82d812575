/*
 * Reads asynchronously into the given array segment and completes with an int count.
 */
namespace gnyis;
internal delegate System.Threading.Tasks.Task<int> AsyncSegmentReader<T>(System.ArraySegment<T> segment);
