/*
 * Three sequential values from 0 to 2; notjd is the default.
 */
namespace ipksn
{
	internal enum olbss
	{
		notjd,
		ztcoo,
		bsafp
	}
}
