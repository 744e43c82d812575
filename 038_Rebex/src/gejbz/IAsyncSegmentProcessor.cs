/*
 * Drives an async handler that receives an ArraySegment plus the caller's state object.
 */
using System;
using System.Threading.Tasks;

namespace gejbz
{
    internal interface IAsyncSegmentProcessor<T>
    {
        Task ProcessAsync(Func<ArraySegment<T>, object, Task> handler, object state);
    }
}
