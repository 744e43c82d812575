/*
 * Plain holder for compression format, method, level and logger, plus two public int fields.
 */
namespace Rebex.IO.Compression.Internal
{
	internal class OnDemandCompressor
	{
		public OnDemandCompressor(CompressionFormat format, CompressionMethod method, int level, Logger logger)
		{
			this.Format = format;
			this.Method = method;
			this.Level = level;
			// A null logger becomes Logger.Null, so Logger is never null right after construction.
			this.Logger = logger ?? Logger.Null;
		}

		public CompressionFormat Format;
		public CompressionMethod Method;
		public int Level;
		public Logger Logger;

		public int globLastSym;
		public int globLastFreq;
	}
}
