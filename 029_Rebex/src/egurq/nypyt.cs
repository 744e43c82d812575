/*
 * Long-backed flags; xfiuy sets the 39 low bits, which goes beyond the int range.
 */
using System;

namespace egurq
{
	[Flags]
	public enum nypyt : long
	{
		qwlvx = 0L,
		yjybb = 1L,
		bmvgw = 2L,
		xsond = 4L,
		yguym = 8L,
		ybeme = 0x10L,
		xoxwe = 0x20L,
		tfxjg = 0x40L,
		xfiuy = 0x7FFFFFFFFFL
	}
}
