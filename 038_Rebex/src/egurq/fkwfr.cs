/*
 * Byte-sequence contract: a long stgxt, a byte per long index, scjtf taking a Stream, and gioce
 * returning an array.
 */
using System.IO;

namespace egurq;

internal interface fkwfr
{
	long stgxt { get; }

	byte czqtb(long index);

	void scjtf(Stream stream);

	byte[] gioce();
}
