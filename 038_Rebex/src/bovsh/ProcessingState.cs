/*
 * Five processing states numbered from 0 to 4 in order.
 */
namespace bovsh
{
	internal enum ProcessingState
	{
		State0,
		State1,
		State2,
		State3,
		State4
	}
}
