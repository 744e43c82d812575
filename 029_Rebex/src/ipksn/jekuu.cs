/*
 * Works from a bxkhh: hdcrm is asynchronous and yields fivkn, ocjbj also takes an endpoint and two
 * strings, and edevm returns an ljthy.
 */
namespace ipksn
{
	internal interface jekuu
	{
		System.Threading.Tasks.Task<fivkn> hdcrm(bxkhh p0, bool p1);
		ljthy edevm();
		ukmtz ocjbj(bxkhh p0, System.Net.EndPoint p1, string p2, string p3);
	}
}
