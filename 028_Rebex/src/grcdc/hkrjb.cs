/*
 * Fifteen values numbered consecutively from nsliq at 1 to mblxm at 15.
 */
namespace grcdc
{
	internal enum hkrjb
	{
		nsliq = 1,
		oijno = 2,
		ukdkw = 3,
		sakvx = 4,
		waouh = 5,
		shycr = 6,
		zcntr = 7,
		jbybe = 8,
		eiigf = 9,
		zgdmw = 10,
		bgmgw = 11,
		tjvxk = 12,
		jrpgb = 13,
		fxcza = 14,
		mblxm = 15
	}
}
