/*
 * afnkz jumps from 0 to 768 and then counts up; the byte-backed akolg starts at 1.
 */
namespace egurq
{
	public enum afnkz
	{
		kzonq,
		grmhe = 768,
		kwowb,
		jhnkh,
		cxemd,
		aebqt
	}
	internal enum akolg : byte
	{
		frtrk = 1,
		wjmxg,
		ivsjj
	}
}
