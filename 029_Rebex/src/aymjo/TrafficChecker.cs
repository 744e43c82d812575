/*
 * Classifies an outgoing send request. It returns hfgcr.qxreq when the context's enjww.sgdxg flag
 * is set and the request's nccsf is klafq.zikyd, and hfgcr.rtgsl otherwise.
 */
using Rebex.Net.Tls13;
using System;

namespace aymjo
{
	internal static class TrafficChecker
	{
		public static hfgcr CheckSendDataRequest(this icfge context, sqskx sendDataRequest)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(sendDataRequest));
			}
			if (context.enjww.sgdxg && sendDataRequest.nccsf == klafq.zikyd)
			{
				return hfgcr.qxreq;
			}
			return hfgcr.rtgsl;
		}
	}
}
