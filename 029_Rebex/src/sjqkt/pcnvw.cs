/*
 * Byte-backed enum: ljfnq is 0, and the rest are 20 through 23, the same numbers ContentType uses.
 */
namespace sjqkt;

internal enum pcnvw : byte
{
	ljfnq = 0,
	qerdu = 20,
	macch = 21,
	syagm = 22,
	qicum = 23
}
