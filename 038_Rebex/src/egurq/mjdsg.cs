/*
 * Public enum numbered 1 to 3; the default value 0 has no name.
 */
namespace egurq;

public enum mjdsg
{
	zwfhk = 1,
	gvobd,
	xvdpe
}
