/*
 * Lists three implicit values, gwlsm 0, akonb 1 and rsalu 2, so gwlsm is the default.
 */
namespace lwble
{
	internal enum cxweg {
		gwlsm,

		akonb,

		rsalu,
	}
}
