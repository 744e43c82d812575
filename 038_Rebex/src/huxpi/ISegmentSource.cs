/*
 * Runs an emrkg-returning callback over ArraySegment<T> values, passing the caller's state object.
 */
namespace huxpi;
internal interface ISegmentSource<T>
{
emrkg ProcessAsync(System.Func<System.ArraySegment<T>, object, emrkg> callback, object state);
}
