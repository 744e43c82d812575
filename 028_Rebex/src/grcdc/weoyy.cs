/*
 * Public enumeration of three values, qoqqo zero to tdxua two.
 */
namespace grcdc {
	public
	enum weoyy
	{
		qoqqo = 0,
		rfacz = 1,
		tdxua = 2
	}
}
