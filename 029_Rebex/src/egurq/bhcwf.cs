/*
 * A public enum valued 0, 1, 2, then 4 and 5, with 3 skipped.
 */
namespace egurq
{
	public enum bhcwf
	{
		yijjh,
		szoxa,
		bpuhl,
		flxvb = 4,
		tyyam
	}
}
