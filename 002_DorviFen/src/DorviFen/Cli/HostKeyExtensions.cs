/*
 * Matches configured host key definitions against a requested public key algorithm, letting
 * callers pick the host keys that fit a chosen algorithm.
 */
using System;
using System.Security.Cryptography;

using YamlDotNet.Serialization;

using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

using Rebex.SftpServer.ConsoleApp.Cli;

namespace DorviFen.Cli
{
	public static class HostKeyExtensions
	{
		/// <summary>
		/// Dsa and Dss both match DSS keys. Ecdsa matches any of the three NIST curves, while
		/// Ecdsa256, Ecdsa384 and Ecdsa521 match only their own curve: an Ecdsa384 request with a
		/// P384 key gives true, an Ecdsa256 request with that key gives false. Any other value
		/// throws ArgumentException instead of returning false.
		/// </summary>
		public static bool MatchesPublicKeyAlgorithm(this HostKeyDefinition hostKey, SshPublicKeyAlgorithm algorithm) => algorithm switch
		{
			SshPublicKeyAlgorithm.Rsa => hostKey.Algorithm == SshHostKeyAlgorithm.RSA,
			SshPublicKeyAlgorithm.Dsa => hostKey.Algorithm is SshHostKeyAlgorithm.DSS,
			SshPublicKeyAlgorithm.Dss => hostKey.Algorithm is SshHostKeyAlgorithm.DSS,
			SshPublicKeyAlgorithm.Ed25519 => hostKey.Algorithm == SshHostKeyAlgorithm.ED25519,
			SshPublicKeyAlgorithm.Ecdsa => hostKey.Algorithm is SshHostKeyAlgorithm.ECDsaNistP256 or SshHostKeyAlgorithm.ECDsaNistP384 or SshHostKeyAlgorithm.ECDsaNistP521,
			SshPublicKeyAlgorithm.Ecdsa256 => hostKey.Algorithm == SshHostKeyAlgorithm.ECDsaNistP256,
			SshPublicKeyAlgorithm.Ecdsa384 => hostKey.Algorithm == SshHostKeyAlgorithm.ECDsaNistP384,
			SshPublicKeyAlgorithm.Ecdsa521 => hostKey.Algorithm == SshHostKeyAlgorithm.ECDsaNistP521,
			_ => throw new ArgumentException()
		};
	}
}
