/*
 * Chooses among oclel candidates and hands other work to the context and settings it is given.
 * Both must be non-null when it is built, and they are never replaced. mxlkj looks up a cached
 * entry through settings.egusr. twiob filters the candidates and then tries three passes, each
 * less strict than the one before. blnxd and opztd call isnio first and then delegate to settings.
 */
namespace przdo
{
	internal class bkhek : mbzyw
	{
		private readonly tbikc context;

		private readonly pkoeo settings;

		public bkhek(tbikc p0, pkoeo p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(27698));
			}
			if (p1 == null)
			{
				throw new System.ArgumentNullException(gp.he(57586));
			}
			context = p0;
			settings = p1;
		}

		public override krgyz<oclel> mxlkj(grzng<xdiuk> p0)
		{
			// The cached entry is returned only when both it and its ahoxv are non-null; anything
			// else yields the shared snfsr value.
			oclel cached = settings.egusr.hbcky(context, p0.qcvmh());
			if (cached != null && cached.ahoxv != null)
			{
				return cached;
			}
			return krgyz<oclel>.snfsr;
		}

		public override grzng<pxjfb> tvauj(oclel p0)
		{
			return dthge(p0, settings.bfwbx);
		}

		public override krgyz<oclel> twiob(grzng<oclel> p0, grzng<xdidz> p1, grzng<xdidz> p2)
		{
			pkoeo current = settings;
			grzng<oclel> candidates = (grzng<oclel>)p0.qcvmh();
			// yyfhw receives the same collection that the filter below enumerates, so anything it
			// does to that collection affects which candidates survive.
			current.yyfhw(candidates);
			// A candidate survives only if it is non-null, has an ahoxv, and at least one of the
			// values from clovt(ahoxv, false) is also in p1.
			oclel[] usable = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(candidates, item => item != null && item.ahoxv != null && System.Linq.Enumerable.Any(System.Linq.Enumerable.Intersect(mbzyw.clovt(item.ahoxv, false), p1))));
			if (usable.Length == 0)
			{
				return krgyz<oclel>.snfsr;
			}
			// First pass: every index from 0 to rhjxh-1 must pass vbhpf. If rhjxh is 0, the loop
			// never runs and flag stays true, so that candidate is accepted at once.
			foreach (oclel candidate in usable)
			{
				bool flag = true;
				for (int j = 0; flag && j < candidate.rhjxh; j++)
				{
					if (!vbhpf(candidate, j, p2))
					{
						flag = false;
					}
				}
				if (flag)
				{
					return candidate;
				}
			}
			// Second pass: only index 0 has to pass vbhpf.
			foreach (oclel candidate in usable)
			{
				if (vbhpf(candidate, 0, p2))
				{
					return candidate;
				}
			}
			// Last resort: take the first candidate whose type at index 0 is nonzero and not
			// rejected by djduk.
			foreach (oclel candidate in usable)
			{
				xdidz type = mbzyw.jjfwv(candidate, 0);
				if (type != 0 && !mbzyw.djduk(type))
				{
					return candidate;
				}
			}
			return krgyz<oclel>.snfsr;
		}

		private static bool vbhpf(oclel p0, int p1, grzng<xdidz> p2)
		{
			// An entry with cqbhm set passes regardless of p2. Otherwise its type must be nonzero
			// and contained in p2, so a zero type always fails.
			if (p0[p1].cqbhm)
			{
				return true;
			}
			xdidz type = mbzyw.jjfwv(p0, p1);
			if (type != 0)
			{
				return p2.jurka(type);
			}
			return false;
		}

		public override waaeh blnxd(oclel p0, uqlly p1)
		{
			isnio();
			// The string conversion is used only when xtgar is true; otherwise null is passed on.
			string value = p1.xtgar ? (string)p1 : null;
			return settings.mrjsm.skwdi(context, value, p0);
		}

		public override grzng<xdiuk> opztd(uqlly p0)
		{
			isnio();
			return (grzng<xdiuk>)settings.mnrtk();
		}
	}
}
