/*
 * Checks whether a hihen key, read through its zqfts value, uses the Rebex host key algorithm that
 * an SshPublicKeyAlgorithm value asks for.
 */
using System;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace lanbelio;

public static class HostKeyAlgorithmExtensions
{
    public static bool Matches(this hihen key, SshPublicKeyAlgorithm algorithm)
	{
		var keyAlgorithm = key.zqfts;
		// Dsa and Dss both match DSS, while the plain Ecdsa value accepts any of the three NIST
		// curves; for example, a key using ECDsaNistP384 matches Ecdsa and Ecdsa384 but not
		// Ecdsa256. Any enum value not listed throws ArgumentException instead of returning false.
		return algorithm switch
		{
			SshPublicKeyAlgorithm.Rsa => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.RSA, 
			SshPublicKeyAlgorithm.Dsa => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.DSS, 
			SshPublicKeyAlgorithm.Dss => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.DSS, 
			SshPublicKeyAlgorithm.Ed25519 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ED25519, 
			SshPublicKeyAlgorithm.Ecdsa => keyAlgorithm switch
			{
				Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 => true, 
				Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 => true, 
				_ => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521, 
			}, 
			SshPublicKeyAlgorithm.Ecdsa256 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256,
			SshPublicKeyAlgorithm.Ecdsa384 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384,
			SshPublicKeyAlgorithm.Ecdsa521 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521,
			_ => throw new ArgumentException(), 
		};
	}
}
