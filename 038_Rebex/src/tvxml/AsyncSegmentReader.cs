/*
 * Asynchronous callback that takes an array segment and yields an integer count.
 */
using System;
using System.Threading.Tasks;
namespace tvxml
{
    internal delegate Task<int> AsyncSegmentReader<T0>(ArraySegment<T0> segment);
}
