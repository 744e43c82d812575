/*
 * Creates authenticated encryptors, decryptors and stream variants, each from a key and an nmlnl
 * IV.
 */
namespace tjfzh
{
	internal interface ICipherFactory
	{
		IAuthenticatedEncryptor CreateEncryptor(byte[] key, nmlnl iv);
		IAuthenticatedDecryptor CreateDecryptor(byte[] key, nmlnl iv);
		venjk CreateStreamEncryptor(byte[] key, nmlnl iv);
		vjkza CreateStreamDecryptor(byte[] key, nmlnl iv);
	}
}
