using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Written from its callers (the item containers' Clear/RemoveAll and the Zip*CompletedEventArgs):
	/// totals of the files that one archive operation affected; directories are not counted.
	/// </summary>
	public class ArchiveOperationResult
	{
		/// <summary>
		/// Number of files affected by the operation.
		/// </summary>
		public int FilesAffected { get; internal set; }

		/// <summary>
		/// Sum of the compressed lengths of the affected files.
		/// </summary>
		public long FilesCompressedLength { get; internal set; }

		/// <summary>
		/// Sum of the uncompressed lengths of the affected files.
		/// </summary>
		public long FilesUncompressedLength { get; internal set; }
	}
}
