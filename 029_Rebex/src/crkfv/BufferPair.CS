using System;

namespace crkfv
{
	internal class BufferPair
	{
		private otujr<byte> primary;

		private otujr<byte> secondary;

		public otujr<byte> Primary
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

		public otujr<byte> Secondary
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

		public static otujr<byte> DefaultPrimary => (otujr<byte>)ldcjm.otvvr;

		public static otujr<byte> DefaultSecondary => (otujr<byte>)ldcjm.bxjsg;

		public BufferPair(otujr<byte> primary, otujr<byte> secondary)
		{
			if (primary.unpii)
			{
				throw new ArgumentNullException(ex.fm(38544));
			}
			Primary = primary;
			Secondary = secondary;
		}
	}
}
