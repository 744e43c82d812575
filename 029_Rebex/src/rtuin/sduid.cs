/*
 * hkbzo totals per-element lengths of p0, and qrcwm tests TlsOptions flags.
 */
using System;
using Rebex.Net;

namespace rtuin
{
	internal static class sduid
	{
		public static int hkbzo(this rmsom<uovsg> p0)
		{
			int r = 0;
			foreach (var e in p0)
				r += 3 + e.qxxlk().uehrf + 2 + e.phfbh();
			return r;
		}
	    
		public static bool qrcwm(this TlsParameters p0, TlsOptions p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("parameters");

			// Every bit of p1 must be set, so an empty p1 gives true.
			return ((p0.Options & p1) == p1);
		}
	}
}
