/*
 * Bit flags for opening SFTP files. All is the union of every flag: 1+2+4+8+16+32+64 = 127.
 */
using System;

namespace Rebex.Net.Protocols
{
	[Flags]
	internal enum SftpOpenFlags : uint
	{
		Read = 1u,
		Write = 2u,
		Append = 4u,
		Create = 8u,
		Truncate = 16u,
		Exclusive = 32u,
		Text = 64u,
		All = 127u,
	}
}
