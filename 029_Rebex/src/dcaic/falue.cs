/*
 * Holds a raw block of type-length-value entries in ikugh and finds entries by their 16-bit type.
 * hpmie uses djavg to fetch one entry and checks that its first two bytes, read big-endian, give
 * the length of the rest.
 */
namespace dcaic
{
	internal abstract class falue : wkyzs
	{
		public falue(hnyox type) : base(type)
		{
		}

		public byte[] zuhxm
		{
			get
			{
				return this.ikugh;
			}
		}

		public djcwl<byte> hpmie()
		{
			djcwl<byte> algorithms = this.djavg(yexbk.meeus, false);
			// Accepted when pczvw holds, or when the length is even and the two-byte prefix plus 2
			// equals it. For example, 6 bytes starting 00 04 pass, since 4 + 2 = 6.
			if (algorithms.pczvw || ((algorithms.usduw & 1) == 0 && (((int)algorithms[0] << 8) + (int)algorithms[1] + 2 == algorithms.usduw)))
			{
				return algorithms;
			}
			throw new iaqea(pjdwm.lqxjw, ex.fm(24257));
		}

		public djcwl<byte> djavg(yexbk p0, bool p1 = false)
		{
			byte[] data = this.ikugh;
			if (data == null)
			{
				return djcwl<byte>.zzfmy;
			}
			kfgkd reader = new kfgkd(this.ikugh);
			// The loop stops before the last byte, so a single trailing byte is never read as a
			// type.
			int end = reader.pbjje - 1;
			while (reader.pahll < end)
			{
				ushort extensionType = reader.xsvqt();
				djcwl<byte> header = djcwl<byte>.zzfmy;
				if (p1)
				{
					// With p1, the two length bytes are copied first and the position is stepped
					// back, so the length is still read below.
					header = ohlos.beqgs<byte>(reader.dbrlf(2));
					reader.pahll -= 2;
				}
				int n = reader.xsvqt();
				if (extensionType == (ushort)p0)
				{
					byte[] extensionData = reader.dbrlf(n);
					byte[] result = extensionData;
					if (!p1)
					{
						return (djcwl<byte>)result;
					}
					return ohlos.beqgs<byte>(result).rqrig(header);
				}
				else
				{
					// A non-matching entry is skipped by its declared length; if nothing matches,
					// zzfmy is returned.
					reader.zwnju(n);
				}
			}
			return djcwl<byte>.zzfmy;
		}

		protected const long nprin = 584408090732398591L;

		protected const long ypqfx = 289079130408878080L;

		protected const long qvjmn = 211106568599552L;

		protected const long mmcqo = 8926398345262397440L;

		protected const long vddml = 296960497402511360L;

		protected const long wmtfw = 8349673709144899584L;

		protected const long prawo = 2073L;

		protected const long xiavx = 196992L;

		protected const long btnuk = 5764607523035287595L;

		protected byte[] ikugh;
	}
}
