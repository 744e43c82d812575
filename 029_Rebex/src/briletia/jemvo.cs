/*
 * Turns the lkwtk flags enabled in the parameters into an ordered owjdb collection. The caller's
 * preferred order in jxfgo comes first; any enabled flags it leaves out follow in a fixed order.
 * Append and CreateResult keep a single item in a local and create the list only when a second
 * item arrives.
 */
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace briletia
{
	internal static class jemvo
	{
		/// <summary>
		/// True when part shares at least one bit with the enabled flags.
		/// </summary>
		public static bool synkk(this ivqfr parameters, lkwtk part)
		{
			return (parameters.tcmax() & part) != 0;
		}

		public static aqyoe<owjdb> ntbcc(this ivqfr parameters)
		{
			lkwtk remaining = parameters.tcmax();
			ohymg<owjdb, svalb<owjdb>> list = default(ohymg<owjdb, svalb<owjdb>>);
			owjdb first = default(owjdb);
			lkwtk[] order = parameters.jxfgo;
			if (order != null && order.Length != 0)
			{
				foreach (lkwtk part in order)
				{
					// A part is taken only if all its bits are still unclaimed, so a part repeated
					// in jxfgo or absent from the enabled flags is skipped. Example: enabled xcifo
					// and zdfvj with jxfgo holding xcifo gives vklyo, then zdfvj in the fallback
					// pass gives bwdla.
					if (part != lkwtk.oudwt && (remaining & part) == part)
					{
						remaining &= ~part;
						Append(ref first, ref list, part);
					}
				}
			}
			// The fallback order covers only these four flags; ujikp is added only when listed in
			// jxfgo.
			if (remaining != 0)
			{
				if ((remaining & lkwtk.zdfvj) != 0)
				{
					Append(ref first, ref list, lkwtk.zdfvj);
				}
				if ((remaining & lkwtk.xcifo) != 0)
				{
					Append(ref first, ref list, lkwtk.xcifo);
				}
				if ((remaining & lkwtk.pbmci) != 0)
				{
					Append(ref first, ref list, lkwtk.pbmci);
				}
				if ((remaining & lkwtk.euijd) != 0)
				{
					Append(ref first, ref list, lkwtk.euijd);
				}
				if (list.fjgxl && first == default(owjdb))
				{
					return sggbk.eegdo<owjdb>();
				}
			}
			aqyoe<owjdb> result = CreateResult(ref list, first);
			// The list is handed to sntkl after its contents have been taken by iqatp, and only
			// when the list was created.
			if (yyogm.pkgqf && !list.fjgxl)
			{
				list.sntkl();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static aqyoe<owjdb> CreateResult(ref ohymg<owjdb, svalb<owjdb>> list, owjdb first)
		{
			if (list.fjgxl)
			{
				if (first == default(owjdb))
				{
					return sggbk.eegdo<owjdb>();
				}
			}
			else
			{
				return (aqyoe<owjdb>)list.iqatp();
			}
			return (aqyoe<owjdb>)first;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void Append(ref owjdb first, ref ohymg<owjdb, svalb<owjdb>> list, lkwtk part)
		{
			// The first part stays in first; when a second arrives, a list with capacity 8 is
			// created holding first, then the new item.
			if (first == default(owjdb))
			{
				first = fnblq.jfeyk(part);
				return;
			}
			if (list.fjgxl)
			{
				list = stnmr.gmxtz<owjdb>(8);
				list.djzgj(first);
			}
			list.djzgj(fnblq.jfeyk(part));
		}
	}
}
