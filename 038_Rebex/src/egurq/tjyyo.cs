/*
 * Public enum of nineteen values, 1 to 19; zero has no name.
 */
namespace egurq;

public enum tjyyo
{
	mrnht = 1,
	llwvh,
	lgwlg,
	xllxe,
	ifzru,
	kfifx,
	ngomz,
	lvovq,
	hrswo,
	yoarr,
	pcqib,
	ydxkb,
	kzkto,
	xchdg,
	uwozp,
	kmpfg,
	lqnic,
	gtrty,
	kjkbz
}
