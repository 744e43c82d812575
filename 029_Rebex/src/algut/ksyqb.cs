/*
 * Mixes read-write state with two bool checks, xwxxx and hvabe. gdfvh is a nullable int, so it can
 * hold no value at all.
 */
using Rebex.Common;

namespace algut;

internal interface ksyqb
{
	azwah<qeoeg> matsr {get; set;}

	azwah<bwldo> krfqk {get; set;}

	cruhx<ijpwu> lycry {get;}

	ijpwu arjsv {get; set;}

	bool jhofd {get;}

	string molng {get; set;}

	cxmcv<byte> simvq {get; set;}

	int iydrt {get; set;}

	System.Nullable<int> gdfvh {get; set;}

	bool xwxxx();

	bool hvabe();
}
