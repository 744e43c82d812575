/*
 * Public flag enum; vwgaz (7) and qliqp (0xF00) group bits, while aampd and juazm share
 * 0x10000000.
 */
using System;

namespace egurq;

[Flags]
public enum mgqho
{
	zyejr = 0,
	rbnqm = 1,
	nnnue = 2,
	sarpf = 4,
	vwgaz = 7,
	zlyvo = 8,
	xcbwm = 0x10,
	abwfp = 0x20,
	gvnqy = 0x80,
	ictzy = 0x100,
	qnekk = 0x200,
	epzdu = 0x400,
	dlzrh = 0x800,
	qliqp = 0xF00,
	oqiga = 0x8000,
	juggk = 0x4000,
	aampd = 0x10000000,
	xvtpj = 0x20000000,
	fnfua = 0x40000000,
	lvlgs = 0x8000000,
	juazm = 0x10000000
}
