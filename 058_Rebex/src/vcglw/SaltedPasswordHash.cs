/*
 * Holds a password hash together with its salt, the hashing algorithm and the salt order, in
 * get-only properties; the hash and salt must not be null.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace vcglw;

public class SaltedPasswordHash
{
	public SaltedPasswordHash(byte[] hash, HashingAlgorithmId hashAlg, byte[] salt, SaltOrder saltOrder)
	{
		Hash = hash ?? throw new ArgumentNullException(nameof(hash));
		HashAlgorithm = hashAlg;
		Salt = salt ?? throw new ArgumentNullException(nameof(salt));
		SaltOrder = saltOrder;
	}

	public byte[] Hash { get; }
	public HashingAlgorithmId HashAlgorithm { get; }
	public byte[] Salt { get; }
	public SaltOrder SaltOrder { get; }
}
