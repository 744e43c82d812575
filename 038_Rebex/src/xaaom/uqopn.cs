/*
 * Flags in which yxpvh (3) equals gzqlz|vmyjc, so it sets both bits.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	[Flags]
	internal enum uqopn
	{
		gzqlz = 1,
		vmyjc = 2,
		yxpvh = 3
	}
}
