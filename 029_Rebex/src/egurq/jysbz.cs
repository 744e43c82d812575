/*
 * An internal enum of six members valued 0 through 5.
 */
namespace egurq
{
	internal enum jysbz
	{
		muubc,
		quuxn,
		ttwoh,
		pomww,
		sfykn,
		jqvvw
	}
}
