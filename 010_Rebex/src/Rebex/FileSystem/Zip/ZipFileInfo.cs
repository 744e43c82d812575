/*
 * Zip file node whose behaviour comes wholly from ZipNodeInfo, adding only a pass-through
 * constructor.
 */
namespace Rebex.FileSystem.Zip
{
	internal class ZipFileInfo: ZipNodeInfo, IZipEntry, IZipNode, System.Collections.Generic.IEnumerable<IZipNode>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Omitted options arrive as null and go unchanged to the base constructor.
		/// </summary>
		public ZipFileInfo(IZipEntry source, ZipArchiveContext archive, IZipNode parent, ZipEntryOptions options = null) : base(source, archive, parent, options)
		{
		}
	}
}
