/*
 * Asynchronous counterpart of bnmxg: it takes an array segment and returns Task<int>.
 */
using System;
using System.Threading.Tasks;

namespace xaaom;

internal delegate Task<int> fbmlp<T0>(ArraySegment<T0> segment);
