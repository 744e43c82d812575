/*
 * Carries security settings as read-only values: the allowed endpoints and three flags on listed
 * IPs and cipher choice. All are fixed at construction with no validation.
 */
using System.Net;

namespace Rebex.SftpServer.Config
{
	public class SftpSecurityConfig
	{
		public SftpSecurityConfig(
			IPEndPoint[] allowAccessFromEdp,
			bool blockNewConnectionsFromListedIps,
			bool onlyListedCipherAlgorithms,
			bool ciphersMustSupportPerfectForwardSecrecy)
		{
			// This stores a reference to the caller's array, so later changes to its elements show
			// through this property.
			AllowAccessFromEdp = allowAccessFromEdp;
			BlockNewConnectionsFromListedIps = blockNewConnectionsFromListedIps;
			OnlyListedCipherAlgorithms = onlyListedCipherAlgorithms;
			CiphersMustSupportPerfectForwardSecrecy = ciphersMustSupportPerfectForwardSecrecy;
		}

		public IPEndPoint[] AllowAccessFromEdp { get; }

		public bool BlockNewConnectionsFromListedIps { get; }

		public bool OnlyListedCipherAlgorithms { get; }

		public bool CiphersMustSupportPerfectForwardSecrecy { get; }
	}
}
