/*
 * Delegate taking an ArraySegment<T0> and completing with an int; reiqb has the same signature.
 */
using System;
using System.Threading.Tasks;

namespace egurq;

internal delegate Task<int> rdrog<T0>(ArraySegment<T0> segment);
