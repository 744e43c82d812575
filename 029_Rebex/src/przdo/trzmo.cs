/*
 * Parses the jdizq bytes of a naqzj into uucuq entries, each read as a 16-bit kind followed by a
 * length-prefixed body.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace przdo
{
	internal static class trzmo
	{
		public static IEnumerable<uucuq> mmldz(this naqzj p0)
		{
			// Checked here because yuoil is an iterator, whose body runs only on enumeration.
			if (p0 == null)
			{
				throw new ArgumentNullException(dsoxy.ofets(55388));
			}
			return yuoil(p0);
		}

		private static IEnumerable<uucuq> yuoil(naqzj p0)
		{
			if (p0.jdizq != null && p0.jdizq.Length != 0)
			{
				using lkhtd reader = sevtm.uswwk.fnqns(p0.jdizq);
				while (!reader.dleed())
				{
					rwvrz kind = (rwvrz)reader.xhwzi();
					int lmsgk = reader.lmsgk;
					ushort num = reader.xhwzi();
					// The view starts at the length field and spans its two bytes plus num body
					// bytes.
					ArrayView<byte> data = reader.eduxf().lysbn(lmsgk, num + 2);
					reader.nkhnp(num);
					yield return uucuq.dhjjc(kind, data, nqscu.gpckf);
				}
			}
		}
	}
}
