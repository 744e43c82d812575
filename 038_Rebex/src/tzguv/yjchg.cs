/*
 * Maps an edition value to the bxjku feature flags it grants. GetFeatures switches over known
 * single editions. When that yields no flags, uyehw treats the edition as a bitmask and ORs
 * together the features of each set bit from 1 up to 2^30.
 */
namespace tzguv
{
	internal static class yjchg
	{
		private static bxjku GetFeatures(uvvco edition)
		{
			switch (edition)
			{
			case uvvco.vnzpw:
				return bxjku.pyvyw | bxjku.amknu;
			case uvvco.mnrtl:
				return bxjku.pyvyw | bxjku.nbkdx;
			case uvvco.kepii:
				return bxjku.pyvyw | bxjku.bornq;
			case uvvco.njefy:
				return bxjku.pyvyw | bxjku.ogkmq | bxjku.hsqdz;
			case uvvco.tztpl:
				return bxjku.pyvyw | bxjku.hsqdz | bxjku.nvnja;
			case uvvco.ipsgl:
				return bxjku.pyvyw | bxjku.cavjm | bxjku.hsqdz | bxjku.myhra;
			case uvvco.ruwog:
				return bxjku.pyvyw | bxjku.aolhm | bxjku.ojnnc | bxjku.eldqb | bxjku.hsqdz | bxjku.jthvq | bxjku.lzmad | bxjku.sbubq | bxjku.gnwbt;
			case uvvco.pozmw:
				return bxjku.pyvyw | bxjku.hsqdz | bxjku.brgbk | bxjku.xzdjt | bxjku.kbfeg;
			case uvvco.fkvtt:
				return bxjku.pyvyw | bxjku.hsqdz | bxjku.vpmfl;
			case uvvco.wojra:
				return bxjku.pyvyw | bxjku.hsqdz | bxjku.flwop;
			case uvvco.gaijz:
				return bxjku.pyvyw | bxjku.hsqdz | bxjku.fdoeh;
			case uvvco.qmfnn:
				return bxjku.pyvyw | bxjku.hsqdz | bxjku.pawey;
			case uvvco.tbnpe:
				return bxjku.pyvyw | bxjku.eldqb | bxjku.sbubq;
			case uvvco.suzxg:
				return bxjku.pyvyw | bxjku.eldqb | bxjku.hsqdz | bxjku.lzmad | bxjku.gnwbt;
			case uvvco.hjpie:
				return bxjku.pyvyw | bxjku.ojnnc | bxjku.eldqb | bxjku.hsqdz | bxjku.lzmad;
			case uvvco.ysggv:
				return bxjku.pyvyw | bxjku.eldqb | bxjku.hsqdz | bxjku.jthvq | bxjku.lzmad;
			case uvvco.flopu:
				return bxjku.pyvyw | bxjku.aolhm | bxjku.eldqb | bxjku.hsqdz | bxjku.lzmad;
			case uvvco.shpfp:
				return bxjku.pyvyw | bxjku.eldqb | bxjku.hsqdz | bxjku.lzmad;
			case uvvco.ccegr:
				return bxjku.pyvyw | bxjku.cavjm | bxjku.hsqdz | bxjku.nvnja | bxjku.brgbk | bxjku.xzdjt | bxjku.kbfeg | bxjku.myhra;
			case uvvco.yktxy:
				return bxjku.pyvyw | bxjku.cavjm | bxjku.qwzqf | bxjku.ogkmq | bxjku.hsqdz | bxjku.nvnja | bxjku.myhra;
			case uvvco.abfst:
				// Every bit of int.MaxValue is set, so this edition gets all flags in the low 31
				// bits.
				return (bxjku)int.MaxValue;
			default:
				return (bxjku)0;
			}
		}

		public static bxjku uyehw(uvvco edition)
		{
			bxjku result = GetFeatures(edition);
			// Only an edition with no direct case reaches the loop; a known edition's flags are
			// returned as they are.
			if ((long)result == 0)
			{
				for (long bit = 1L; bit <= 1073741824; bit <<= 1)
				{
					// Example: with bits 2 and 8 set, the result is GetFeatures(2) OR
					// GetFeatures(8); bits with no matching case add 0.
					if ((bit & (long)edition) == bit)
					{
						result |= GetFeatures((uvvco)bit);
					}
				}
			}
			return result;
		}
	}
}
