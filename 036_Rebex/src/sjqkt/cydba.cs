using System.IO;
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;

namespace sjqkt
{
	/// <summary>
	/// Wraps the input stream for the ZipArchive class.
	/// </summary>
	internal sealed class cydba : ufnya
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the ZipInputStream class.
		/// </summary>
		/// <param name="inputStream">Input stream with zipped data.</param>
		public cydba(Stream inputStream)
			: base(inputStream, false)
		{
		} // .ctor()

		#endregion // Constructor

		#region public void vmndf()

		/// <summary>
		/// Checks whether the stream is closed.
		/// </summary>
		public void vmndf()
		{
			this.hzrec();
		}

		#endregion // public void vmndf()
	}
}
