/*
 * Flags for key share creation, where None is 0 and Retry is 1.
 */
using System;

namespace ollck;

[Flags]
internal enum KeyShareFlags
{
	None,

	Retry
}
