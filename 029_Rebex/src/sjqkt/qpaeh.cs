/*
 * Flags enum with one bit, apyjn, and palui as the empty zero value.
 */
using System;

namespace sjqkt;

[Flags]
internal enum qpaeh : int
{
	palui = 0,
	apyjn = 1
}
