/*
 * Single-bit values from 1 to 0x20000, plus wide masks. wocbi covers doqcg, vxakc and qkmdy plus
 * the unnamed bits 0xF00000. jrshk covers hhawt, qkmdy and vxakc plus 0xF000000. ltgog sets all 31
 * low bits. Without [Flags], ToString shows no combined names.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum vxyxr
	{
		bpwbg = 1,
		nnofm = 2,
		uoufa = 4,
		hhawt = 8,
		qkmdy = 0x10,
		vxakc = 0x20,
		ldokr = 0x40,
		doqcg = 0x80,
		zunnj = 0x100,
		rmjrn = 0x200,
		aicyy = 0x400,
		nburs = 0x800,
		dfftn = 0x1000,
		jdegf = 0x2000,
		qwdfx = 0x4000,
		halmi = 0x8000,
		orzkq = 0x10000,
		ufotv = 0x20000,
		wocbi = 0xF000B0,
		jrshk = 0xF000038,
		ltgog = int.MaxValue
	}
}
