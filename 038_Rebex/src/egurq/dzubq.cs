/*
 * Values 0, 1, 2 and 4 without [Flags]; combinations such as 3 have no name.
 */
namespace egurq;

public enum dzubq
{
	eqsqp = 0,
	bowiv = 1,
	uigjb = 2,
	oqfut = 4
}
