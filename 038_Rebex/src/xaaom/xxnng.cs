/*
 * Flags with ffkwk as the zero value, meaning no bits set, and rpmkj as the single bit.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	[Flags]
	internal enum xxnng
	{
		ffkwk = 0,
		rpmkj = 1
	}
}
