/*
 * Carries compression settings as public fields. The constructor swaps a null logger for
 * LogWriterHolder.None and leaves WorkerCount and ChunkSize at zero until set.
 */
namespace Rebex.IO.Compression.Streams
{
	internal class CompressionOptions
	{
		public CompressionFormat Format;
		public CompressionMethod Method;
		public int Level;
		public ILog Logger;
		public int WorkerCount;
		public int ChunkSize;

		public CompressionOptions(CompressionFormat format, CompressionMethod method, int level, ILog logger)
		{
			Format = format;
			Method = method;
			Level = level;
			Logger = logger ?? LogWriterHolder.None;
		}
	}
}
