using Rebex.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;

namespace sjqkt
{
	/// <summary>
	/// Represents options for compression.
	/// </summary>
	internal class rcrcq
	{
		#region Variable Declarations

		/// <summary>
		/// Format of serialized compressed data.
		/// </summary>
		public CompressionFormat dztwc;

		/// <summary>
		/// Algorithm used for compression.
		/// </summary>
		public CompressionMethod qhicd;

		/// <summary>
		/// Compression level.
		/// </summary>
		public int ykooq;

		/// <summary>
		/// Controls ZIP compression.
		/// </summary>
		public axeui pgbzo;

		/// <summary>
		/// Gets minimal capacity of internal buffers.
		/// </summary>
		public int bqtpk;

		/// <summary>
		/// Gets maximal capacity of internal buffers.
		/// </summary>
		public int ckxac;

		#endregion // Variable Declarations

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="rcrcq"/> class.
		/// </summary>
		/// <param name="format">Format of serialized compressed data.</param>
		/// <param name="method">Algorithm used for compression.</param>
		/// <param name="level">Compression level.</param>
		/// <param name="zip">Controls ZIP compression.</param>
		public rcrcq(CompressionFormat format, CompressionMethod method, int level, axeui zip)
		{
			this.dztwc		= format;
			this.qhicd		= method;
			this.ykooq		= level;
			// A null ZIP setting falls back to a shared default instance.
			this.pgbzo		= zip ?? zkqnc.yzkox;
		} // .ctor()

		#endregion // Constructor
	}
}
