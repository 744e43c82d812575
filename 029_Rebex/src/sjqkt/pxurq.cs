/*
 * Int-backed seven-value enum, 0 to 6, the type of IRunnableSession.State.
 */
namespace sjqkt;

internal enum pxurq : int
{
	wuynk = 0,
	mevcq = 1,
	qajsq = 2,
	hagpe = 3,
	lkeog = 4,
	fnjjq = 5,
	eyyjd = 6
}
