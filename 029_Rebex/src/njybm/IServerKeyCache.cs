/*
 * Server key lookups by owner, certificate and hash algorithm. One verifies a certificate against
 * handshake bytes; the other tries to get the server's public RSA key.
 */
using System;
using Rebex.Security.Cryptography;

namespace njybm
{
	internal interface IServerKeyCache : IDisposable
	{
		bool VerifyCertificate(
			nzqmz owner,
			comav certificate,
			uvyyl<byte> handshake,
			HashingAlgorithmId hashingAlgorithm);

		uvyyl<byte> TryGetServerPublicRsaKey(
			nzqmz owner,
			comav certificate,
			HashingAlgorithmId hashingAlgorithm);
	}
}
