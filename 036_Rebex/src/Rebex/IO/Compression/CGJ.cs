/*
 * Read-only header view exposing two sizes, an offset, a disk number and the text encoding.
 */
namespace Rebex.IO.Compression
{
	internal interface CGJ
	{
		bool LE { get; }
		uint GE { get; }
		uint CE { get; }
		uint QE { get; }
		ushort HE { get; }
		System.Text.Encoding FE { get; }
	}
}
