/*
 * Builds pipeline step functions that show incoming records to a shared wagwi watcher. Once the
 * watcher's dwzqw turns true, they call feixd and emit its ohuvg result instead of the input.
 * dorij checks a single-record input, and lwdkp walks every entry of a grouped input. Each
 * delegate captures the same wagwi, so state carries across calls. After completion, bqqdf makes
 * Observe return false, so later inputs pass through unchanged.
 */
using bcxzt = Rebex.Unit;
using System;

namespace idwzl
{
	internal static class dtokn
	{
		public static Func<pkmnu<yrfrw>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<yrfrw>>> dorij(wagwi state)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}
			return delegate(pkmnu<yrfrw> input, bcxzt processingState, xaiez context)
			{
				return (!Observe(input.vmzwh, state)) ? tczsc.ogklw<pkmnu<yrfrw>, bcxzt>(bcxzt.Value, input) : Complete<yrfrw>(state, context);
			};
		}

		public static Func<pkmnu<cahte>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<cahte>>> lwdkp(wagwi state)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}
			return delegate(pkmnu<cahte> input, bcxzt processingState, xaiez context)
			{
				using (gplik<bdvub>.lnnlv enumerator = input.vmzwh.mypwt.wyujb())
				{
					while (enumerator.MoveNext())
					{
						yrfrw record = enumerator.Current.zbqhp;
						// Entries with yrmwd set are never shown to the watcher, and the first
						// entry that completes it ends the scan.
						if (!record.yrmwd && Observe(record, state))
						{
							return Complete<cahte>(state, context);
						}
					}
				}
				return tczsc.ogklw<pkmnu<cahte>, bcxzt>(bcxzt.Value, input);
			};
		}

		private static bool Observe(yrfrw record, wagwi state)
		{
			if (state.bqqdf)
			{
				return false;
			}
			state.dwgcr(record);
			return state.dwzqw;
		}

		private static elrzj<bcxzt, pkmnu<TR>> Complete<TR>(wagwi state, xaiez context)
		{
			vxybu session = context.nmoii as vxybu;
			ohuvg result = state.feixd(session);
			pkmnu<TR> output = ufkpb.bykod<TR>(result);
			return tczsc.ogklw<pkmnu<TR>, bcxzt>(bcxzt.Value, output);
		}
	}
}
