/*
 * An internal interface with a single method that accepts a uzekc argument.
 */
namespace egurq
{
	internal interface atotz
	{
		void ulhwe(uzekc p0);
	}
}
