/*
 * Same shape as AsyncSegmentCallback but a separate delegate type, so the two need conversion to
 * be swapped.
 */
using System;
using System.Threading.Tasks;
namespace ojdnq;
internal delegate Task<int> AsyncSegmentHandler<T0>(ArraySegment<T0> segment);
