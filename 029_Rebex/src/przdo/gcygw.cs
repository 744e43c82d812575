/*
 * Handshake tracker for the nbvjl.mhzau end. It keeps only the first message whose type is gpckf
 * as the hello, and a type-20 message clears the stored messages. tsjqz maps the hello's version
 * through jimim.lmjsz. zwzqm packages that version, the hello bytes and the last record into a
 * Tls13DowngradeRequiredException result.
 */
using Rebex;
namespace przdo
{
	internal class gcygw : lwnxf
	{
		public override krgyz<yyybm> tsjqz
		{
			get
			{
				krgyz<hrwgf> hello = mzwlo;
				if (!hello.wopni)
				{
					return krgyz<yyybm>.snfsr;
				}
				return rwzdf.tmeyh(hello.zqxrh().xzvid(), version => jimim.lmjsz(version));
			}
		}

		public gcygw()
			: base(nbvjl.mhzau)
		{
		}

		public override void dvhfe(hrwgf p0)
		{
			if ((byte)p0.rzgvt.dlbsh == 20)
			{
				jymvl();
			}
			if (p0.rzgvt.dlbsh != nqscu.gpckf)
			{
				return;
			}
			krgyz<hrwgf> hello = mzwlo;
			// Only the first such message is kept; later ones are ignored until jymvl clears the
			// slot.
			if (hello.ufeas)
			{
				mzwlo = p0;
			}
		}

		protected override wsiwv zwzqm(aplef p0)
		{
			// Enumerable.Last throws if iyyhp is empty.
			capee last = System.Linq.Enumerable.Last(p0.iyyhp);
			ArrayView<byte> helloData = mzwlo.zqxrh().htelf;
			ArrayView<byte> combined = huafr.htpmq<byte>(last.ytwfj, last.gzqpy);
			byte[] combinedBytes = combined.ToArray();
			wsiwv result = new wsiwv(krgyz<lloyo>.snfsr, new Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException(pnvox, tsjqz.zqxrh(), helloData, combinedBytes), true);
			// The hello is disposed only after helloData and the result have been built from it.
			mzwlo.zqxrh().Dispose();
			return result;
		}
	}
}
