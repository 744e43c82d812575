/*
 * Runs an async callback over array segments, passing the caller's state object through.
 */
using System;
using System.Threading.Tasks;
namespace tvxml
{
    internal interface ISegmentConsumer<T0>
    {
        Task ProcessAsync(Func<ArraySegment<T0>, object, Task> callback, object state);
    }
}
