/*
 * An interface extending qkprl with an mlhhs property and an int property.
 */
namespace egurq
{
	internal interface dhmwi : qkprl
	{
		mlhhs qzysn { get; }

		int qvghi { get; }
	}
}
