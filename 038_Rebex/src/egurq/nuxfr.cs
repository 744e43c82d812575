/*
 * Public enum numbered 1 to 3; zero has no name.
 */
namespace egurq;

public enum nuxfr
{
	oarjb = 1,
	wpmyd,
	kbymv
}
