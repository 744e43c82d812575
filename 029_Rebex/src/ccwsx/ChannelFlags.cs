/*
 * Bit flags for channel capabilities; each Mask covers its flag plus the next bit, e.g. 48 = 16 |
 * 32.
 */
namespace ccwsx
{
	using System;
	using Rebex.Net;

	[Flags]
	internal enum ChannelFlags : int
	{
		Readable = 1,
		Writable = 2,
		Secure = 16,
		SecureMask = 48,
		Datagram = 256,
		DatagramMask = 768
	}
}
