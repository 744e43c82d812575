/*
 * Flags enum of single bits from 1 upward; 32768 and 16777216 have no member, so those bits are
 * never named here.
 */
namespace tvxml
{
	using System;
	
	[Flags]
	internal enum hgqwm
	{
		ckhje = 1,
		lgtkf = 2,
		zewjv = 4,
		hsfop = 8,
		evfhz = 16,
		idscl = 32,
		bbdvv = 64,
		mdaoe = 128,
		atbds = 256,
		igjzu = 512,
		iffeg = 1024,
		eybqj = 2048,
		nsfdv = 4096,
		ffqtm = 8192,
		feyjm = 16384,
		kwnxv = 65536,
		elhjl = 131072,
		dtrry = 262144,
		aixkr = 524288,
		ggvll = 1048576,
		uaxda = 2097152,
		bbcjx = 4194304,
		evkht = 8388608,
		ricjx = 33554432,
		njrgv = 67108864,
	}
}
