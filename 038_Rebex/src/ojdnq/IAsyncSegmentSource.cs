/*
 * Hands each segment to an async handler together with a caller-supplied state object.
 */
using System;
using System.Threading.Tasks;
namespace ojdnq;
internal interface IAsyncSegmentSource<T0>
{
    Task ProcessAsync(Func<ArraySegment<T0>, object?, Task> handler, object? state);
}
