/*
 * Internal enum of three values, 0 to 2, with unbri as the default.
 */
namespace egurq;

internal enum kmszd
{
	unbri,
	vzjxf,
	brduo
}
