/*
 * Generic contract whose one method takes an asynchronous callback over array segments and a state
 * object, and returns a Task.
 */
using System;
using System.Threading.Tasks;

namespace xaaom
{
    interface akyld<T0>
    {
        Task dilzt(Func<ArraySegment<T0>, object, Task> p0, object p1);
    }
}
