/*
 * Asynchronous writer callback that takes an array segment and returns a Task of int.
 */
using System;
using System.Threading.Tasks;
namespace tvxml
{
    internal delegate Task<int> AsyncSegmentWriter<T0>(ArraySegment<T0> segment);
}
