/*
 * Contract with lvxab taking a bool and uqcma taking an ulsir.
 */
namespace egurq;

internal interface migvt
{
	void lvxab(bool value);

	void uqcma(ulsir info);
}
