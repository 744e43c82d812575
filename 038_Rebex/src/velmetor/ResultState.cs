/*
 * Result states: Unknown is -1, State0 to State3 are 0 to 3, and State6 follows State5 as 6.
 */
namespace velmetor
{
	internal enum ResultState
	{
		Unknown = -1,
		State0,
		State1,
		State2,
		State3,
		State5 = 5,
		State6
	}
}
