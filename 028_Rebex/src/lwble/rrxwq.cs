/*
 * Lists three public members, tpaoh 0, ofzpx 1 and psxxx 2.
 */
namespace lwble
{
	public enum rrxwq {
		tpaoh,
		
		ofzpx,
		
		psxxx,
	}
}
