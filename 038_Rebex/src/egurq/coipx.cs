/*
 * Public enum numbered 1 to 3; a default-initialised value is 0, which no member names.
 */
namespace egurq;

public enum coipx
{
	pcjxa = 1,
	qnijy,
	bxhmw
}
