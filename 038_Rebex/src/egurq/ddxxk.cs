/*
 * Powers-of-two values without [Flags], so a combination such as 3 is legal but has no name.
 */
namespace egurq;

public enum ddxxk
{
	bwetp = 0,
	spuat = 1,
	qowvs = 2,
	dvpfu = 4
}
