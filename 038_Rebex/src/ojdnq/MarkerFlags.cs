/*
 * A single flag, Marked, with None naming zero.
 */
using System;
namespace ojdnq;

[Flags]
internal enum MarkerFlags
{
	None = 0,
	Marked = 1
}
