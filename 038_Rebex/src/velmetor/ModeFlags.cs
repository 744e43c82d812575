/*
 * Mode bits: each option value includes Enabled (1), giving 3 and 5.
 */
using System;

namespace velmetor
{
	[Flags]
	internal enum ModeFlags
	{
		None = 0,
		Enabled = 1,
		EnabledWithOption1 = 3,
		EnabledWithOption2 = 5
	}
}
