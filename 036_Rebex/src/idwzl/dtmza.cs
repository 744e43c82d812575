/*
 * Bundles a compression format, method, level and settings object. The constructor only stores
 * them and puts ldhut.upnaz in place of null settings.
 */
using Rebex.IO.Compression.Streams;

namespace idwzl
{
	internal class dtmza
	{
		public CompressionFormat okibj;

		public Rebex.IO.Compression.CompressionMethod sbllv;

		public int mwllj;

		public cjbnu imduq;

		public dtmza(CompressionFormat format, Rebex.IO.Compression.CompressionMethod method, int level, cjbnu settings)
		{
			this.okibj = format;
			this.sbllv = method;
			this.mwllj = level;
			this.imduq = settings ?? ldhut.upnaz;
		}
	}
}
