/*
 * Flag options for key pair creation; only Ephemeral is a set bit.
 */
using System;

namespace ccwsx
{
	[Flags]
	internal enum KeyPairOptions : int { None = 0x0, Ephemeral = 0x1 }
}
