/*
 * Internal enum of months numbered from zero, so January is 0 and December is 11.
 */
namespace Ews
{
	internal enum Month
	{
		January,
		February,
		March,
		April,
		May,
		June,
		July,
		August,
		September,
		October,
		November,
		December
	}
}
