/*
 * Picks a certificate from a fixed list by trying two gahjz modes in turn, and defers to another
 * jquuv when neither finds a match.
 */
using ucegz = Rebex.Security.Certificates.CertificateCollection;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace przdo
{
	internal class qygdn : jquuv
	{
		private readonly List<vvfjp> xftxs;

		private readonly jquuv eaquo;

		public qygdn(ucegz p0, jquuv p1)
		{
			xftxs = new List<vvfjp>(p0);
			// A null fallback is replaced by jlvlw.ehgra.
			eaquo = p1 ?? jlvlw.ehgra;
		}

		public oclel hbcky(tbikc p0, xdiuk[] p1)
		{
			using nlulb nlulb = new nlulb(xftxs);
			oclel oclel = skjmi(nlulb, p1, gahjz.iybdv);
			if (oclel != null)
			{
				return oclel;
			}
			oclel = skjmi(nlulb, p1, gahjz.nzmmw);
			if (oclel != null)
			{
				return oclel;
			}
			return eaquo.hbcky(p0, p1);
		}

		private oclel skjmi(nlulb p0, xdiuk[] p1, gahjz p2)
		{
			vvfjp[] suueh;
			// A null or empty p1 calls fhond instead of dmfls.
			if (p1 != null && p1.Length != 0)
			{
				suueh = p0.dmfls(p1, p2);
			}
			else
			{
				suueh = p0.fhond(p2);
			}
			if (suueh != null && suueh.Length != 0)
			{
				// Maps the matches back to the first list entry, in constructor order, whose mnfjg
				// equals that of any match.
				return oclel.yndkr(xftxs.First((vvfjp lhyon) => suueh.Any((vvfjp found) => found.mnfjg == lhyon.mnfjg)));
			}
			return null;
		}
	}
}
