/*
 * Byte-backed two-member enum: rtzyz is 0 and xndrl is 1.
 */
namespace sjqkt;

internal enum oivfo : byte
{
	rtzyz = 0,
	xndrl = 1
}
