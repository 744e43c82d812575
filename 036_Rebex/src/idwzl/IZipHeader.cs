// Moved from idwzl/Rebex.Zip.cs (the header interface that gxmkg's yurvf, wviyz and ZipLocalHeader implement as nsvxs).
using System.Text;

namespace idwzl
{
	internal interface IZipHeader
	{
		uint CompressedLength32 { get; }
		uint UncompressedLength32 { get; }
		uint LocalHeaderOffset32 { get; }
		ushort DiskNumber { get; }
		bool IsCentralDirectoryHeader { get; }
		Encoding NameEncoding { get; }
	}
}
