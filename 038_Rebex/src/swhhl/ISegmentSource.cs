/*
 * ProcessAsync passes array segments, together with a caller-supplied state object, to a handler.
 */
namespace swhhl {
    internal interface ISegmentSource<T> {
        smsua ProcessAsync(jfpio<System.ArraySegment<T>, object, smsua> handler, object state);

    }
}
