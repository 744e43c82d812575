/*
 * Three position markers: first zero, first non-zero, last zero.
 */
namespace Rebex.IO.Compression
{
	internal enum KYR
	{
		FirstZero,
		FirstNonZero,
		LastZero
	}
}
