/*
 * Flag enum whose last five members combine single bits, for example kmjxp 0x21, which is wbvxn
 * with frntm.
 */
using System;

namespace egurq;

[Flags]
internal enum guris
{
	wbvxn = 1,
	mykrv = 2,
	ttinn = 4,
	bulod = 8,
	ufosc = 0x10,
	frntm = 0x20,
	pbwfk = 0x40,
	cstad = 0x80,
	meiib = 0x100,
	gspbg = 0x200,
	jrsta = 0x400,
	ssxft = 0x8000,
	kmjxp = 0x21,
	awrqr = 0x41,
	zgudg = 0x61,
	xqnah = 0xC1,
	dymqy = 0x41C
}
