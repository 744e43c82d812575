/*
 * Public enumeration of six values numbered from zero, ocfqq to aewle.
 */
namespace grcdc {
	public
	enum rpqou
	{
		ocfqq = 0,
		cuifq,
		vbklz,
		smrwv,
		ykecz,
		aewle
	}
}
