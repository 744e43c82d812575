/*
 * Flags enum whose zero value, None, means no option is set.
 */
using System;

namespace nfynz;

[Flags]
internal enum ExtraOptions
{
	None = 0,
	Enabled = 1
}
