/*
 * Async callback that takes an ArraySegment<T0> and completes with an int.
 */
using System;
using System.Threading.Tasks;
namespace ojdnq;
internal delegate Task<int> AsyncSegmentCallback<T0>(ArraySegment<T0> segment);
