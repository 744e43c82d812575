/*
 * Flags whose low four bits, selected by CipherMask, hold a cipher or Deflate code, plus two
 * marker bits.
 */
namespace Rebex.IO.Compression
{
	using System;
	[Flags]
	internal enum LCJ
	{
		Cipher1 = 0x0001,
		Cipher2 = 0x0002,
		Cipher3 = 0x0003,
		Deflate = 0x0007,
		CipherMask = 0x000f,

		PasswordProtected = 0x0100,
		CentralDirectoryEncrypted = 0x4000,
	}
}
