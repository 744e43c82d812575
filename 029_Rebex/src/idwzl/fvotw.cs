/*
 * Provides a pipeline step that logs a received ChangeCipherSpec at Debug level and passes the
 * context's vxybu session on unchanged. It also provides cfhlk, the predicate that picks which
 * messages go to that step.
 */
using bcxzt = Rebex.Unit;
using System;
using Rebex;

namespace idwzl
{
	internal static class fvotw
	{
		public static Func<dxkny, bcxzt, xaiez, elrzj<bcxzt, pkmnu<vxybu>>> cvdxg(cjbnu log)
		{
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			return delegate(dxkny message, bcxzt state, xaiez context)
			{
				log.tbmai(LogLevel.Debug, "TLS", "CipherSpec:ChangeCipherSpec was received.");
				return tczsc.ogklw<pkmnu<vxybu>, bcxzt>(bcxzt.Value, ufkpb.sczge<vxybu>(context.nmoii as vxybu));
			};
		}

		public static bool cfhlk(pkmnu<dxkny> input, xaiez context)
		{
			// All three conditions must hold; rjdxr is checked first, so vmzwh is read only when
			// rjdxr is set.
			return input.rjdxr && input.vmzwh.tqiid == nfvlo.czrba && input.vmzwh.nffwn == gyxol.wgzaz;
		}
	}
}
