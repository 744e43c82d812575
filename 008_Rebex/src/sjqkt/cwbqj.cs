/*
 * Unsigned flag set passed to attribute queries; two members share one value, and two others are
 * combinations.
 */
using System;

namespace sjqkt;

[Flags]
internal enum cwbqj : uint
{
	whkdc = 0u,
	tcxok = 1u,
	utvak = 2u,
	jehgf = 4u,
	mqsic = 8u,
	niotp = 8u,
	zbstk = 0x10u,
	gmkaj = 0x20u,
	fqwxv = 0x40u,
	yjsst = 0x80u,
	aqglx = 0x100u,
	ryptn = 0x80000000u,
	eaxjm = 0xBFu,
	bovbq = 0x800001FFu
}
