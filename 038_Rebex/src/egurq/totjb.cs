using System;

namespace egurq;

/// <summary>
/// Flag enum of bits 2, 4 and 8, where ipkye is -1 and sets every bit; bit 1 has no name.
/// </summary>
[Flags]
public enum totjb
{
	xdxer = 0,
	bjqdv = 2,
	wpgdm = 4,
	jptsi = 8,
	ipkye = -1
}
