/*
 * An internal enum of four members valued 0 through 3.
 */
namespace egurq
{
	internal enum oxykn
	{
		uvrzd,
		zrexj,
		yspzq,
		wdouz
	}
}
