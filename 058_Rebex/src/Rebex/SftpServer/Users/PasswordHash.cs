using System;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Salted password hash together with the algorithm used to compute it.
/// </summary>
public class PasswordHash
{
	/// <summary>
	/// The arrays are kept and returned by reference, not copied.
	/// </summary>
	private readonly byte[] _hashBytes;

	private readonly HashingAlgorithmId _hashingAlgorithm;

	private readonly byte[] _saltBytes;

	private readonly SaltOrder _saltOrder;

	/// <summary>
	/// Creates a new password hash.
	/// </summary>
	/// <param name="hashBytes">Computed hash.</param>
	/// <param name="hashingAlgorithm">Algorithm used to compute the hash.</param>
	/// <param name="saltBytes">Salt used to compute the hash.</param>
	/// <param name="saltOrder">Position of the salt relative to the password.</param>
	public PasswordHash(byte[] hashBytes, HashingAlgorithmId hashingAlgorithm, byte[] saltBytes, SaltOrder saltOrder)
	{
		// Null hash or salt is rejected here, so encoding never meets a null array.
		_hashBytes = hashBytes ?? throw new ArgumentNullException(nameof(hashBytes));
		_hashingAlgorithm = hashingAlgorithm;
		_saltBytes = saltBytes ?? throw new ArgumentNullException(nameof(saltBytes));
		_saltOrder = saltOrder;
	}

	/// <summary>
	/// Gets the computed hash.
	/// </summary>
	public byte[] HashBytes => _hashBytes;

	/// <summary>
	/// Gets the algorithm used to compute the hash.
	/// </summary>
	public HashingAlgorithmId HashingAlgorithm => _hashingAlgorithm;

	/// <summary>
	/// Gets the salt.
	/// </summary>
	public byte[] SaltBytes => _saltBytes;

	/// <summary>
	/// Gets the position of the salt relative to the password.
	/// </summary>
	public SaltOrder SaltOrder => _saltOrder;
}
