using nhnhd = Rebex.ComponentLogger;
using xzjhl = Rebex.ILog;
using wbtir = Rebex.IO.Compression.Streams.CompressionFormat;
using ujwbq = Rebex.IO.Compression.CompressionMethod;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	/// Per-entry settings passed together; the constructor never leaves epbda null, because it
	/// falls back to nhnhd.NullLogger.
	/// </summary>
	class ichyv {

		public wbtir yfvks;
		public ujwbq azjlu;
		public int xvaoj;
		public xzjhl epbda;
		public int labjv;
		public int npbdr;

		public ichyv(wbtir yfvks, ujwbq azjlu, int xvaoj, xzjhl epbda) {
			this.yfvks = yfvks;
			this.azjlu = azjlu;
			this.xvaoj = xvaoj;
			// A null argument becomes nhnhd.NullLogger, so readers of epbda need no null check.
			this.epbda = epbda ?? nhnhd.NullLogger;
		}

	}

}
