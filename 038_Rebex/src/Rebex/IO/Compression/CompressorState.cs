/*
 * Tells whether a codec needs new input, has more output, or finished.
 */
namespace Rebex.IO.Compression
{
	internal enum CompressorState
	{
		NewInput = 1,
		MoreOutput = 2,
		Finish = 3,
	}
}
