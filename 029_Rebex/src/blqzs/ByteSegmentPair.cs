/*
 * Holds a primary and a secondary byte segment after checking the primary, and exposes static
 * default segments read from jlupa.
 */
using System;
using System.Security.Cryptography;

namespace blqzs
{
	internal class ByteSegmentPair
	{
		public ByteSegmentPair(ddqry<byte> primary, ddqry<byte> secondary)
		{
			// A primary whose kpmwf flag is set throws ArgumentNullException, so the secondary is
			// never checked.
			if (primary.kpmwf)
			{
				throw new ArgumentNullException(go.hd(54082));
			}
			Primary = primary;
			Secondary = secondary;
		}

		public ddqry<byte> Primary { get; private set; }

		public ddqry<byte> Secondary { get; private set; }

		public static ddqry<byte> DefaultPrimary
		{
			get
			{
				return jlupa.mtisv;
			}
		}

		public static ddqry<byte> DefaultSecondary
		{
			get
			{
				return jlupa.yfvdy;
			}
		}
	}
}
