/*
 * Public two-value enum starting at 1, so 0 has no name.
 */
namespace egurq;

public enum oxuhp
{
	vgvfk = 1,
	peqki
}
