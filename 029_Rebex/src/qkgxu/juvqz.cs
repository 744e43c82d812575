/*
 * Byte enum with the values zero, one, two and the byte maximum 255.
 */
namespace qkgxu;

internal enum juvqz : byte
{
	nxtbi = 0,
	yqgsx = 1,
	ljvnt = 2,
	jkoqn = 255,
}
