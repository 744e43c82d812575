/*
 * An internal enum of four members with default values 0 through 3.
 */
namespace egurq
{
	internal enum bdizw
	{
		gcxlx,
		yrpfl,
		urhnk,
		fldsy
	}
}
