/*
 * Handshake tracker for the mwctj end. It keeps the first type-1 message as the hello and the
 * first uqiet message as the reply, and clears both on type 20. tsjqz reads its version from the
 * reply. zwzqm builds a Tls13DowngradeRequiredException result from that version, the hello bytes
 * and the last record, then disposes the reply.
 */
using Rebex;
namespace przdo
{
	internal class tooqv : lwnxf
	{
		public override krgyz<yyybm> tsjqz
		{
			get
			{
				krgyz<hrwgf> reply = ocofr;
				if (!reply.wopni)
				{
					return krgyz<yyybm>.snfsr;
				}
				return reply.zqxrh().xzvid();
			}
		}

		public tooqv()
			: base(nbvjl.mwctj)
		{
		}

		public override void dvhfe(hrwgf p0)
		{
			if ((byte)p0.rzgvt.dlbsh == 20)
			{
				jymvl();
			}
			// A type-1 message returns right after the hello check, so it never reaches the reply
			// check below.
			if ((byte)p0.rzgvt.dlbsh == 1)
			{
				krgyz<hrwgf> hello = mzwlo;
				if (hello.ufeas)
				{
					mzwlo = p0;
				}
				return;
			}
			if (p0.rzgvt.dlbsh == nqscu.uqiet)
			{
				krgyz<hrwgf> reply = ocofr;
				if (!reply.wopni)
				{
					ocofr = p0;
				}
			}
		}

		protected override wsiwv zwzqm(aplef p0)
		{
			capee last = System.Linq.Enumerable.Last(p0.iyyhp);
			// Enumerable.Last throws if iyyhp is empty.
			ArrayView<byte> combined = huafr.htpmq<byte>(last.ytwfj, last.gzqpy);
			byte[] combinedBytes = combined.ToArray();
			hrwgf reply = ocofr.zqxrh();
			ArrayView<byte> helloData = mzwlo.zqxrh().htelf;
			wsiwv result = new wsiwv(krgyz<lloyo>.snfsr, new Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException(pnvox, tsjqz.zqxrh(), helloData, combinedBytes), true);
			// The reply is disposed only after tsjqz has read its version for the result.
			reply.Dispose();
			return result;
		}
	}
}
