/*
 * Unsigned bit values, in which tymaz and cakvz share the value 8.
 */
namespace lagni
{
	using Rebex.Net.Servers;

	internal enum mxtxi : uint
	{
		bzipm = 1,
		cagke = 2,
		wtrcj = 4,
		tymaz = 8,
		cakvz = 8,
		aqjyn = 16,
		syhfn = 32,
		scitf = 64,
		cxmga = 128,
		pojzs = 256,
		vpblu = 512,
		pqyss = 0x80000000,
		homma = 0x1BD
	}
}
