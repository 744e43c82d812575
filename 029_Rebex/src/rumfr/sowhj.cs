/*
 * Three values, 0 to 2; nrlgz is the default.
 */
namespace rumfr
{
	public enum sowhj : int
	{
		nrlgz = 0, ycjge = 1, qpqit = 2
	}
}
