/*
 * Three delegates over ArraySegment<A1>: mvqfw and ktiqx have the same shape and return Task<int>,
 * while gohzj returns an int directly.
 */
using System;

namespace idwzl {
internal delegate System.Threading.Tasks.Task<int> mvqfw<A1>(System.ArraySegment<A1> segment);
internal delegate System.Threading.Tasks.Task<int> ktiqx<A1>(System.ArraySegment<A1> segment);
internal delegate int gohzj<A1>(ArraySegment<A1> segment);
}
