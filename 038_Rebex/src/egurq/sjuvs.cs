/*
 * Public two-value enum: rgrmh is 0 and the default, and zdzhw is 1.
 */
namespace egurq;

public enum sjuvs
{
	rgrmh = 0,
	zdzhw = 1
}
