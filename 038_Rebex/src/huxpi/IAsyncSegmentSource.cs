/*
 * Segment reader like IAsyncSegmentReader that also has CompleteAsync, which returns emrkg.
 */
namespace huxpi;
internal interface IAsyncSegmentSource : vvrfl, System.IDisposable, hjbcc
{
aluws<int> ReadAsync(System.ArraySegment<byte> segment);
emrkg CompleteAsync();
}
