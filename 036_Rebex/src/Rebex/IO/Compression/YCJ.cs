/*
 * Maps named symmetric cipher algorithms to fixed 16-bit numeric codes.
 */
namespace Rebex.IO.Compression
{
	internal enum YCJ
	{
		DES = 0x6601,
		RC2Old = 0x6602,
		TripleDES168 = 0x6603,
		TripleDES112 = 0x6609,
		AES128 = 0x660E,
		AES192 = 0x660F,
		AES256 = 0x6610,
		RC2 = 0x6702,
		Blowfish = 0x6720,
		Twofish = 0x6721,
		RC4 = 0x6801,
	}
}
