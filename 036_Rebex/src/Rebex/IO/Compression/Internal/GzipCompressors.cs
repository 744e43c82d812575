/*
 * Enums shared by the compression code: compression level, output container format, and chunk and
 * worker states.
 */
using System.ComponentModel;

namespace Rebex.IO.Compression.Internal
{
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public enum CompressLevel
	{
		NoCompression = 0,
		BestSpeed = 1,
		DefaultCompression = 2,
		BestCompression = 3,

		/// <summary>
		/// NotSet has the highest value, above every real level.
		/// </summary>
		NotSet = 4,
	}

	public enum CompressionFormat
	{
		Zlib = 0,
		Gzip = 1,
		Deflate = 2,
	}

	internal enum ChunkState
	{
		Empty = 0,
		Filling = 1,
		Full = 2,
	}

	internal enum WorkerState
	{
		Idle = 0,
		Busy = 1,
		Stopped = 2,
	}
}
