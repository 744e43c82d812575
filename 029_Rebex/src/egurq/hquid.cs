/*
 * A ushort-backed enum; gahrm, nenqi and wuhop are listed out of order as 4588, 4587 and 4589.
 */
namespace egurq
{
	internal enum hquid : ushort
	{
		todcy = 0,
		qqikb = 23,
		znqhu,
		malsq,
		pzlzh = 29,
		htjzm,
		ptuqx,
		fhzrl,
		okcpm,
		iabpk = 256,
		pxjai,
		xdzos,
		pxfql,
		wqocn,
		gahrm = 4588,
		nenqi = 4587,
		wuhop = 4589
	}
}
