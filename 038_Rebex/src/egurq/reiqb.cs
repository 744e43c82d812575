/*
 * Same signature as rdrog, yet a distinct type; the two do not convert to each other implicitly.
 */
using System;
using System.Threading.Tasks;

namespace egurq;

internal delegate Task<int> reiqb<T0>(ArraySegment<T0> segment);
