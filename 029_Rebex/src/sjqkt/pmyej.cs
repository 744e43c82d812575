/*
 * Int-backed enum of seven consecutive values, iaamp 23 through rtnmc 29.
 */
namespace sjqkt;

internal enum pmyej : int
{
	iaamp = 23,
	mwkyh = 24,
	fvkpc = 25,
	szpit = 26,
	pcqht = 27,
	euxfc = 28,
	rtnmc = 29
}
