/*
 * Three-member internal enum: zewld is 0 and the default, then rssdz is 1 and dolti is 2.
 */
namespace egurq;

internal enum bausy
{
	zewld,
	rssdz,
	dolti
}
