/*
 * Internal enum numbered 1 to 5 and passed as the mode to afjbz.hmpdk; 0 has no name.
 */
namespace egurq;

internal enum pboih
{
	rfnwk = 1,
	zpepl,
	vrdxd,
	mwbdp,
	xiwbm
}
