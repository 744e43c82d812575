/*
 * Flag enum of 18 single bits; ntkri and blkpq add unnamed high bits, and bdhba sets all 31 low
 * bits.
 */
using System;

namespace egurq;

[Flags]
internal enum ltwug
{
	eewha = 1,
	kjxdq = 2,
	rapwn = 4,
	clevy = 8,
	oxnkw = 0x10,
	knetv = 0x20,
	dkvfh = 0x40,
	nuxjg = 0x80,
	wvdbg = 0x100,
	flgpg = 0x200,
	dqmvo = 0x400,
	ufzmc = 0x800,
	bnlnt = 0x1000,
	gvuxv = 0x2000,
	wqpqr = 0x4000,
	adeud = 0x8000,
	zuxkr = 0x10000,
	hhujp = 0x20000,
	ntkri = 0xF000B0,
	blkpq = 0xF000038,
	bdhba = int.MaxValue
}
