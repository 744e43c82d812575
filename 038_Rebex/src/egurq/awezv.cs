/*
 * Single-method contract whose hgnga returns a byte array and takes no input.
 */
namespace egurq;

internal interface awezv
{
	byte[] hgnga();
}
