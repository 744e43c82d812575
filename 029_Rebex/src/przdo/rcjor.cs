/*
 * Extension helpers that build hevyd values. njbct merges a naqzj into an existing hevyd and
 * produces a new one; egrko applies njbct only when the settings enable the qyopp flag. ruife
 * wraps a byte view in a naqzj, and zqrvn adds a docru built from the settings' strings to a
 * gprer.
 */
using Rebex;
namespace przdo
{
	internal static class rcjor
	{
		[xueel]
		private static ArrayView<ushort> scsvSuites = new ArrayView<ushort>(new ushort[] { 255 });

		public static hevyd njbct(this hevyd p0, naqzj p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(90108));
			}
			if (p1 == null)
			{
				throw new System.ArgumentNullException(gp.he(90061));
			}
			// Each of the two byte values comes from p1 when p1's is non-empty, and otherwise
			// falls back to p0's dqavx or jqcdk.
			ArrayView<byte> firstValue = ((!bijxv.jlcli<byte>(p1.krtyf).IsEmpty) ? ((ArrayView<byte>)p1.krtyf) : p0.dqavx);
			ArrayView<byte> secondCandidate = bijxv.jlcli<byte>(p1.piqzr);
			ArrayView<byte> secondValue = (secondCandidate.IsEmpty ? p0.jqcdk : ((ArrayView<byte>)p1.piqzr));
			ArrayView<ushort> offered = p1.dbgfi();
			ArrayView<ushort> merged = p0.rileb;
			// p0's suites come first and p1's are appended after them; duplicates are kept.
			merged = merged.Concat(offered);
			ushort[] suites = merged.ToArray();
			uucuq[] extensions = System.Linq.Enumerable.ToArray(trzmo.mmldz(p1));
			// uavbt may update p0 through ffwpa, so it has to run before p0.veevm is enumerated
			// below.
			uavbt(extensions, p0);
			gprer collection = gprer.ramsu();
			// p1's extensions without kahgi are added first, then all of p0's veevm extensions.
			foreach (uucuq extension in extensions)
			{
				if (!extension.kahgi)
				{
					collection.tugmh(extension);
				}
			}
			foreach (uucuq extension in p0.veevm)
			{
				collection.tugmh(extension);
			}
			return new hevyd((yyybm)771, firstValue, secondValue, (ArrayView<ushort>)suites, p0.xkprs, (fdayw)collection, p0.xxmtd);
		}

		private static void uavbt(System.Collections.Generic.IEnumerable<uucuq> p0, hevyd p1)
		{
			if (!System.Linq.Enumerable.Any(p0))
			{
				return;
			}
			// p0's plypm extension is fetched before checking whether p1 offers one at all.
			ppjzc current = p1.jeqty(rwvrz.plypm).zqxrh().phfft<ppjzc>();
			// SingleOrDefault throws if more than one plypm extension is offered.
			uucuq offered = System.Linq.Enumerable.SingleOrDefault(p0, item => item.mmlfm == rwvrz.plypm);
			if (offered == null)
			{
				return;
			}
			// Except yields offered entries that are absent from current, with no duplicates. For
			// example, current {A,B} and offered {B,C} give missing {C}, and the merged list
			// becomes {A,B,C}, keeping current's order first.
			ealom[] missing = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(offered.phfft<ppjzc>().xxayr, current.xxayr));
			if (System.Linq.Enumerable.Any(missing))
			{
				ppjzc merged = new ppjzc(huafr.htpmq(current.xxayr, (ArrayView<ealom>)missing), (nqscu)1);
				p1.ffwpa(merged);
			}
		}

		public static hevyd egrko(this hevyd p0, pkoeo p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(90108));
			}
			if (p1 == null)
			{
				throw new System.ArgumentNullException(gp.he(57586));
			}
			if (!ydofp.keykj(p1, srecq.qyopp))
			{
				return p0;
			}
			naqzj p2 = beblq.ppktg(p1, true, null, null, false, false, null);
			return p0.njbct(p2);
		}

		public static naqzj ruife(ArrayView<byte> p0)
		{
			// Empty input throws. Otherwise the bytes are copied into an array and the naqzj spans
			// that whole array.
			if (p0.IsEmpty)
			{
				throw new System.ArgumentException(gp.he(54319));
			}
			return new naqzj(p0.ToArray(), 0, p0.Length);
		}

		public static void zqrvn(pkoeo p0, gprer p1)
		{
			cmqda(p0, p1);
		}

		private static void cmqda(pkoeo p0, gprer p1)
		{
			string[] array = p0.zmysf();
			// A null or empty string array adds nothing to the collection.
			if (array != null && array.Length != 0)
			{
				docru plqop = new docru(array, (nqscu)1);
				p1.tugmh(plqop);
			}
		}
	}
}
