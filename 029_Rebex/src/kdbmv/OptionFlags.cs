/*
 * Bit flags: None is zero and Enabled is one, tested with bitwise checks.
 */
using System;

namespace kdbmv;

[Flags]
internal enum OptionFlags
{
	None,
	Enabled
}
