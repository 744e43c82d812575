/*
 * Extends migvt with tsdal, which returns an ulsir; afjbz.xhaob returns this type.
 */
namespace egurq;

internal interface pdfho : migvt
{
	ulsir tsdal();
}
