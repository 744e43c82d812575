/*
 * Bit flags whose last five members are preset unions of single bits.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	[Flags]
	internal enum qnsou
	{
		fssyu = 1,
		kjmlp = 2,
		cnjbu = 4,
		ekyyn = 8,
		sxnzc = 0x10,
		dsaog = 0x20,
		duoiw = 0x40,
		jyazq = 0x80,
		qrtkm = 0x100,
		ixghq = 0x200,
		nlxud = 0x400,
		okznh = 0x8000,
		/// <summary>
		/// For example, 0x21 is dsaog|fssyu and 0xC1 is duoiw|jyazq|fssyu.
		/// </summary>
		slfyr = 0x21,
		ewhqd = 0x41,
		mvpte = 0x61,
		kowds = 0xC1,
		/// <summary>
		/// 0x41C is nlxud|sxnzc|ekyyn|cnjbu.
		/// </summary>
		mzhqm = 0x41C
	}
}
