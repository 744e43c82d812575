/*
 * Extends iabeg with lrvsh, which takes a buffer, an offset and a count.
 */
using System;

namespace egurq;

internal interface tradm : iabeg, IDisposable
{
	void lrvsh(byte[] buffer, int offset, int count);
}
