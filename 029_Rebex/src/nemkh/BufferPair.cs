/*
 * Pairs two fwzhs<byte> buffers that are set only in the constructor, with static presets read
 * from mghon.
 */
using System;

namespace nemkh
{
	internal class BufferPair
	{
		private fwzhs<byte> primary;

		private fwzhs<byte> secondary;

		public fwzhs<byte> Primary
		{
			get
			{
				return primary;
			}
			private set
			{
				primary = value;
			}
		}

		public fwzhs<byte> Secondary
		{
			get
			{
				return secondary;
			}
			private set
			{
				secondary = value;
			}
		}

		public static fwzhs<byte> PresetPrimary => mghon.bejzt;

		public static fwzhs<byte> PresetSecondary => mghon.gbene;

		public BufferPair(fwzhs<byte> primaryValue, fwzhs<byte> secondaryValue)
		{
			// Only the primary is checked: if its lxbox is set, construction throws
			// ArgumentNullException, while the secondary is stored unchecked.
			if (primaryValue.lxbox)
			{
				throw new ArgumentNullException(go.hd(48199));
			}
			Primary = primaryValue;
			Secondary = secondaryValue;
		}
	}
}
