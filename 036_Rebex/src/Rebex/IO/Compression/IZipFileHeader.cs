using System.Text;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Internal common interface for local and central file headers
	/// </summary>
	internal interface IZipFileHeader
	{
		bool IsCentralHeader { get; }
		/// <summary>
		/// These are 32-bit fields, so larger sizes and offsets need the Zip64 handling.
		/// </summary>
		uint CompressedLength { get; }
		uint UncompressedLength { get; }
		uint LocalHeaderOffset { get; }
		ushort DiskNumber { get; }

		Encoding Encoding { get; }
	}
}
