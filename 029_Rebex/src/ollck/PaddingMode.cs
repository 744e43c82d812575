/*
 * Padding modes; None is 0 and is the default.
 */
#pragma warning disable 1591

namespace ollck;

public enum PaddingMode
{
	None,

	Minimal,

	Full
}
