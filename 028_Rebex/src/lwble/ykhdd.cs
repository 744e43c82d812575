/*
 * Lists three int members, xyqtx 0, qfxux 1 and uunil 2.
 */
namespace lwble
{
	internal enum ykhdd : int {
		xyqtx,
		
		qfxux,
		
		uunil,
	}
}
