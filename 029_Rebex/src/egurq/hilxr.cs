/*
 * An internal enum of three members valued 0, 1 and 2.
 */
namespace egurq
{
	internal enum hilxr
	{
		pksbf,
		ffton,
		yveba
	}
}
