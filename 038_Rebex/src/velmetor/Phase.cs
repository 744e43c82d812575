/*
 * Phases numbered 1 to 6, with None as 0.
 */
namespace velmetor
{
	internal enum Phase
	{
		None = 0,
		Phase1 = 1,
		Phase2 = 2,
		Phase3 = 3,
		Phase4 = 4,
		Phase5 = 5,
		Phase6 = 6
	}
}
