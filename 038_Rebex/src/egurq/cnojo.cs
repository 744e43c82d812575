/*
 * Single-method contract mapping one byte array to another through bnfaw.
 */
namespace egurq;

internal interface cnojo
{
	byte[] bnfaw(byte[] data);
}
