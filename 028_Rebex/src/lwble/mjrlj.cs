/*
 * Fixes six public members to explicit values 0 through 5, so tvapf is the default.
 */
namespace lwble;

public enum mjrlj {
	tvapf = 0,
	hbdal = 1,
	lbzfu = 2,
	fkavv = 3,
	vxded = 4,
	aotxz = 5,
}
