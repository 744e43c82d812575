/*
 * The three states a codec reports through its State property; the values start at 1, not 0.
 */
namespace Compression
{
	internal enum CodecState {
		NewInput = 1,
		MoreOutput = 2,
		Finish = 3
	}
}
