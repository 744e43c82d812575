/*
 * A public int-backed enum of four members valued 0 through 3.
 */
namespace egurq
{
	public enum jufpo : int
	{
		kjtxg,
		iydeo,
		ihrej,
		xzrly
	}
}
