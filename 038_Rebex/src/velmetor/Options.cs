/*
 * Flag set with one Enabled bit.
 */
using System;

namespace velmetor
{
	[Flags]
	internal enum Options
	{
		None = 0,
		Enabled = 1
	}
}
