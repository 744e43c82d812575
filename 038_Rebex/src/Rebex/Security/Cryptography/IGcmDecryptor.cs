using System;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// This interface describes a specific GCM API implementation.
	/// </summary>
	internal interface IGcmDecryptor : IGcmTransform, IDisposable
	{
		/// <summary>
		/// In TLS specification it is assumed that the whole output buffer is flushed at once
		/// and not in-progress. IGcmEncryptor cannot flush any output before the authentication
		/// tag is known but IGcmDecryptor can. The only difference is the AuthTag setting
		/// between IGcmEncryptor and IGcmDecryptor.
		/// </summary>
		void SetAuthTag(byte[] buffer, int offset, int count);
	}
}
