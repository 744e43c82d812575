using System;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// This interface describes a specific GCM API implementation.
	/// </summary>
	/// <remarks>
	/// In TLS specification it is assumed that the whole output buffer is flushed at once
	/// and not in-progress. IGcmEncryptor cannot flush any output before the authentication
	/// tag is known.
	/// </remarks>
	internal interface IGcmTransform : IDisposable
	{
		/// <summary>
		/// Returns the minimum size of data which can be encrypted using this transform.
		/// </summary>
		/// <returns>Minimum size of data stored in bytes</returns>
		int InputBlockSize { get; }

		/// <summary>
		/// Sets the initialization vector. A copy of the IV is made so that modifications to
		/// the byte array after invoking the method are not reflected in the transform state.
		/// </summary>
		/// <param name="rgbIV">Initialization vector to store to the transform state</param>
		void SetIV(byte[] rgbIV);

		/// <summary>
		/// The authenticated data must be set before TransformFinalBlock, because it is covered by
		/// the tag computed or checked there.
		/// </summary>
		void SetAuthData(byte[] data);

		/// <summary>
		/// The whole message goes through this one final call, in keeping with the all-at-once
		/// output described above.
		/// </summary>
		int TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
	}
}
