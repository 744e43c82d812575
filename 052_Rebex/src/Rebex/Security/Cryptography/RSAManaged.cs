// Written from its callers (052's Licensing.LicenseChecker, and LicenseVerifier, its copy: ImportParameters, VerifyData, Clear);
// the class stood in no file. The RSA work is handed on to the platform's RSA.
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	internal sealed class RSAManaged
	{
		private RSA _rsa = RSA.Create();

		public void ImportParameters(RSAParameters parameters)
		{
			_rsa.ImportParameters(parameters);
		}

		/// <summary>
		/// Verifies a PKCS #1 v1.5 signature of the data, hashed with the given algorithm.
		/// </summary>
		public bool VerifyData(byte[] data, System.Security.Cryptography.HashAlgorithm hashAlgorithm, byte[] signature)
		{
			byte[] hash = hashAlgorithm.ComputeHash(data);
			HashAlgorithmName name = hashAlgorithm is SHA1 ? HashAlgorithmName.SHA1
				: hashAlgorithm is SHA256 ? HashAlgorithmName.SHA256
				: hashAlgorithm is SHA384 ? HashAlgorithmName.SHA384
				: hashAlgorithm is SHA512 ? HashAlgorithmName.SHA512
				: HashAlgorithmName.MD5;
			return _rsa.VerifyHash(hash, signature, name, RSASignaturePadding.Pkcs1);
		}

		public void Clear()
		{
			_rsa.Dispose();
		}
	}
}
