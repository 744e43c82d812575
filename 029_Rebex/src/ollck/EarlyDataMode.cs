/*
 * Handling modes for early data; Disabled is 0 and is the default.
 */
#pragma warning disable 1591

namespace ollck;

public enum EarlyDataMode
{
	Disabled,

	Accept,

	Reject
}
