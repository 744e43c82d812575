/*
 * Builds GCM encryptors and decryptors from a key and parameters, either as the IGcm transforms or
 * as AEAD objects whose single method takes all inputs at once.
 */
namespace Rebex.Security.Cryptography
{
	internal interface IGcmTransformProvider
	{
		IGcmEncryptor CreateEncryptor(byte[] rgbKey, GcmTransformParameters parameters);
		IGcmDecryptor CreateDecryptor(byte[] rgbKey, GcmTransformParameters parameters);

		IAeadEncryptor CreateSimpleEncryptor(byte[] rgbKey, GcmTransformParameters parameters);
		IAeadDecryptor CreateSimpleDecryptor(byte[] rgbKey, GcmTransformParameters parameters);
	}
}
