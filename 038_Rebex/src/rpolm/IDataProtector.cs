/*
 * Encrypts and decrypts byte arrays under kwhvl options, with IsSupported reporting whether given
 * options are accepted.
 */
namespace rpolm
{
	internal interface IDataProtector
	{
		bool IsSupported(kwhvl options);
		byte[] Encrypt(byte[] data, kwhvl options);
		byte[] Decrypt(byte[] data, kwhvl options);
	}
}
