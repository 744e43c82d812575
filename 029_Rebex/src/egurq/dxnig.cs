/*
 * An interface of mostly task-returning methods; fehff, gfqfc and ffedl each yield a zvdgq from
 * different inputs, and sjvrz also returns a jrrmi through an out parameter.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace egurq
{
	internal interface dxnig
	{
		Task wilgw();

		bool vwrip();

		Task<bool> vjqst(hhvii p0, string p1);

		frxdi guukz();

		Task<zvdgq> fehff(hhvii p0, byte[] p1, byte[] p2, string p3);

		Task<zvdgq> gfqfc(string p0);

		Task<zvdgq> ffedl(nint p0);

		oiwss gzeix();

		fsqga sjvrz(IEnumerable<jrrmi> p0, out jrrmi p1);

		Task<bool> vvlet(string p0, string p1);

		IEnumerable<string> yitld();
	}
}
