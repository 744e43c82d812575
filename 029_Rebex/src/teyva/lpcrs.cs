/*
 * Holds a pair of byte wckee values, requiring the first to pass a deezr check, and exposes two
 * static wckee values taken from cuyva.
 */
using System;

namespace teyva
{
	internal class lpcrs
	{
		public lpcrs(wckee<byte> primary, wckee<byte> secondary)
		{
			// Only the primary value is checked here; the secondary value is stored without any
			// check.
			if (primary.deezr)
			{
				throw new ArgumentNullException(go.hd(45525));
			}

			this.efvhy = primary;
			this.vbzbj = secondary;
		}

		public wckee<byte> efvhy { get; private set; }

		public wckee<byte> vbzbj { get; private set; }

		public static wckee<byte> xyzen { get { return cuyva.vnfic; } }

		public static wckee<byte> jlolv { get { return cuyva.jkvfz; } }
	}
}
