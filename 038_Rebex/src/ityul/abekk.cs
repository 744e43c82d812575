/*
 * Integer codes from -4 to -1 and 1 to 30; unvalued members follow predecessors, so csqlw is 2.
 */
namespace ityul
{
	internal enum abekk
	{
		buxkz = -4,
		iicjm = -3,
		lizae = -2,
		ryfba = -1,
		wmoxt = 1,
		csqlw,
		mhjin,
		ldhrb,
		utnsw,
		lhtgy,
		nafyz = 10,
		otwtx = 16,
		fwpmn,
		hiejm = 19,
		hqyxf,
		wdief = 22,
		cyarg,
		wvluv,
		zgbfb,
		ohuni,
		akdwr,
		wjjip,
		iwygv = 30,
		wfakx = 12
	}
}
