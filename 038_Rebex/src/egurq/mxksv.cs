/*
 * Contract taking an ulsir through uqcma and a bool through the async gwhfb.
 */
using System.Threading.Tasks;

namespace egurq;

internal interface mxksv
{
	void uqcma(ulsir info);

	Task gwhfb(bool value);
}
