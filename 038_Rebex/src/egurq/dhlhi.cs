/*
 * Public two-value enum: dleui is 0 and the default, and owdgx is 1.
 */
namespace egurq;

public enum dhlhi
{
	dleui = 0,
	owdgx = 1
}
