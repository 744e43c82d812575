/*
 * Flags enum where ReadWrite is Read combined with Write (1 | 2 = 3).
 */
using System;

namespace nfynz;

[Flags]
internal enum AccessMode
{
	Read = 1,
	Write = 2,
	ReadWrite = 3
}
