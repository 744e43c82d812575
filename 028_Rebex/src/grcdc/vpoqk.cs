/*
 * Two values, xlvwz zero and oxnfg one.
 */
namespace grcdc {
	internal
	enum vpoqk
	{
		xlvwz = 0,
		oxnfg
	}
}
