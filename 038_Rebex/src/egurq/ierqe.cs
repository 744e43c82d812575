/*
 * Adds gkjtx to iabeg; it takes an output array and an offset and returns an int.
 */
using System;

namespace egurq;

internal interface ierqe : iabeg, IDisposable
{
	int gkjtx(byte[] output, int offset);
}
