/*
 * Int-backed enum with five consecutive values, hpvzd 0 through tnlpb 4.
 */
namespace sjqkt;

internal enum ceycq : int
{
	hpvzd = 0,
	mjmak = 1,
	mgkxj = 2,
	hqizl = 3,
	tnlpb = 4
}
