using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	// Specifies whether the peer was successfully authenticated.
	internal enum AuthenticationResult
	{
		/// <summary>
		/// Failure is zero, so an unset result reads as failure.
		/// </summary>
		Failure,
		Success
	}
}
