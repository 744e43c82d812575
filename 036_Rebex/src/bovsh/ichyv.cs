using ComponentLogger = Rebex.ComponentLogger;
using ILog = Rebex.ILog;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	/// Per-entry settings passed together; the constructor never leaves Logger null, because it
	/// falls back to ComponentLogger.NullLogger.
	/// </summary>
	class ichyv {

		public CompressionFormat Format;
		public CompressionMethod Method;
		public int Level;
		public ILog Logger;
		public int WorkerCount;
		public int MaxChunkSize;

		public ichyv(CompressionFormat format, CompressionMethod method, int level, ILog logger) {
			this.Format = format;
			this.Method = method;
			this.Level = level;
			// A null argument becomes ComponentLogger.NullLogger, so readers of Logger need no null check.
			this.Logger = logger ?? ComponentLogger.NullLogger;
		}

	}

}
