/*
 * Chooses eqzju only when the request's tykrd.cllbk is set and the settings' fetrw is qncvh.rojun;
 * otherwise it returns mmguz.
 */
using System;
using Rebex;
namespace swhhl
{
	[nrxir]
	internal static class obctv
	{
		[nrxir]
		public static gbice crpwt(bekkl p0, tzopk p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("sendDataRequest");
			}
			if (!p0.tykrd.cllbk || p1.fetrw != qncvh.rojun)
			{
				return gbice.mmguz;
			}
			return gbice.eqzju;
		}
	}
}
