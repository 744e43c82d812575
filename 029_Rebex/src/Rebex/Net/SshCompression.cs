// Written from its caller (SshSupport.CompressionAlgorithm, whose default is ZlibAuthenticated and which refuses 0).
namespace Rebex.Net
{
	/// <summary>
	/// The SSH transport compression setting.
	/// </summary>
	public enum SshCompression
	{
		/// <summary>
		/// zlib, started once the user is authenticated.
		/// </summary>
		ZlibAuthenticated = 1,
	}
}
