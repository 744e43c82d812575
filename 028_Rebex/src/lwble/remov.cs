/*
 * Lists three public members, cugso 0, azeut 1 and wmywk 2.
 */
namespace lwble
{
	public enum remov {
		cugso,
		
		azeut,
		
		wmywk,
	}
}
