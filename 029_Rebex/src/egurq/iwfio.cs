/*
 * A public enum with three members valued 0, 1 and 2.
 */
namespace egurq
{
	public enum iwfio
	{
		ixgpt,
		aigds,
		dvniz
	}
}
