/*
 * Public three-value enumeration, vohpu zero through ztubw two.
 */
namespace grcdc
{
	public enum iozww
	{
		vohpu = 0,
		uxxfy = 1,
		ztubw = 2
	}
}
