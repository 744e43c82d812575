/*
 * Declares a one-member public enum and a byte-backed enum with explicit values.
 */
namespace egurq
{
	public enum ecefn
	{
		nvuif
	}
	internal enum eojec : byte
	{
		ohpmf = 0,
		naure = 0x14,
		zugai = 0x15,
		tysgi = 0x16,
		wafxe = 0x17
	}
}
