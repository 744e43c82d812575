/*
 * Public enum numbered 0 to 2 and used as the kind key in lmpds lookups.
 */
namespace egurq;

public enum ptfwf
{
	srowz,
	hhtgc,
	hbdor
}
