/*
 * Uint bit values with the single bits 0x1 through 0x200, where uxilq sets the top bit.
 */
namespace grcdc
{
	internal enum anyze : uint
	{
		estsr = 0x1u,
		diedi = 0x2u,
		iapxh = 0x4u,
		sxewf = 0x8u,
		/// <summary>
		/// Shares 0x8 with sxewf, so the two compare equal.
		/// </summary>
		agfiz = 0x8u,
		nirfq = 0x10u,
		zviyr = 0x20u,
		ndssk = 0x40u,
		hiwqe = 0x80u,
		ksubg = 0x100u,
		hycgg = 0x200u,
		uxilq = 0x80000000u,
		/// <summary>
		/// 0x1BD combines estsr, iapxh, the 0x8 bit, nirfq, zviyr, hiwqe and ksubg:
		/// 1+4+8+16+32+128+256 = 445.
		/// </summary>
		kfsiv = 0x1BDu
	}
}
