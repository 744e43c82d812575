/*
 * In urydb, owztt is bezno and ywkbf together, 0x18. uyiuq counts from 0 to 5 and is not a flags
 * enum.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	[Flags]
	public enum urydb : int
	{
		zrchy = 0x00000000, kalmh = 0x00000001, hginw = 0x00000002, ufdhf = 0x00000004,
		bezno = 0x00000008, ywkbf = 0x00000010, owztt = bezno | ywkbf
	}

	internal enum uyiuq : int
	{
		pyybr = 0x00000000, kihxc = 1, izytb = 2, eygbn = 3, qcgui = 4, xmmke = 5
	}
}
