/*
 * Running totals of item count, compressed length and uncompressed length; copwz adds another
 * instance's three totals into this one and leaves the other unchanged.
 */
namespace gxmkg
{
	public class bleqz
	{
		private int itemCount;
		private long compressedLength;
		private long uncompressedLength;

		public int jcqgg
		{
			get { return itemCount; }
			internal set { itemCount = value; }
		}

		public long eprmy
		{
			get { return compressedLength; }
			internal set { compressedLength = value; }
		}

		public long iixbs
		{
			get { return uncompressedLength; }
			internal set { uncompressedLength = value; }
		}

		internal void copwz(bleqz other)
		{
			itemCount += other.jcqgg;
			compressedLength += other.eprmy;
			uncompressedLength += other.iixbs;
		}
	}
}
