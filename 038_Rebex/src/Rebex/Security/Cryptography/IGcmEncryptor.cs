using System;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// This interface describes a specific GCM API implementation.
	/// </summary>
	internal interface IGcmEncryptor : IGcmTransform, IDisposable
	{
		/// <summary>
		/// The tag is available only after the final block has been transformed, because no output
		/// can be flushed before it is known.
		/// </summary>
		int CopyAuthTagTo(byte[] buffer, int offset);
	}
}
