using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Password hash encoder is used to encode and decode the password hash to a string.
/// It is allowing to use different hashing algorithms and salts.
/// </summary>
public static class PasswordHashEncoder
{
	/// <summary>
	/// Decodes the password hash from a string to a <see cref="PasswordHash"/> instance.
	/// </summary>
	/// <param name="encodedPassword">Password string encoded by <see cref="Encode"/> method.</param>
	/// <returns>Password hash instance create from the given string.</returns>
	/// <exception cref="ArgumentNullException"></exception>
	/// <exception cref="ArgumentException"></exception>
	public static PasswordHash Decode(string encodedPassword)
	{
		// Null, empty or whitespace input all raise ArgumentNullException.
		if (string.IsNullOrWhiteSpace(encodedPassword))
			throw new ArgumentNullException(nameof(encodedPassword));

		// Format is algorithm$salt$hash with an optional $order; salt and hash are Base64, which
		// has no '$'.
		var parts = encodedPassword.Split('$');
		if (parts.Length != 3 && parts.Length != 4)
			throw new ArgumentException("Invalid password hash format");

		// Three parts is the form without an order, read as prefix salt; a non-numeric order
		// throws FormatException.
		return new PasswordHash(Convert.FromBase64String(parts[2]), tryParseHashingAlgorithm(parts[0]), Convert.FromBase64String(parts[1]), parts.Length == 4 ? (SaltOrder)int.Parse(parts[3]) : SaltOrder.SaltThenPassword);
	}

	/// <summary>
	/// Encodes the password hash to a string.
	/// </summary>
	/// <param name="passwordHash">Password hash to be encoded.</param>
	/// <returns>Encoded password.</returns>
	public static string Encode(PasswordHash passwordHash)
	{
		if (passwordHash is null)
			throw new ArgumentNullException(nameof(passwordHash));

		// SaltOrder is written as its number ("D"), for example "SHA256$c2FsdA==$aGFzaA==$0",
		// which Decode parses with int.Parse.
		return $"{passwordHash.HashingAlgorithm}${Convert.ToBase64String(passwordHash.SaltBytes)}${Convert.ToBase64String(passwordHash.HashBytes)}${passwordHash.SaltOrder:D}";
	}

	private static HashingAlgorithmId tryParseHashingAlgorithm(string algorithmName)
	{
		// Names parse case-insensitively, so "sha256" and "Sha256" both work.
		if (!Enum.TryParse(algorithmName, ignoreCase: true, out HashingAlgorithmId algorithm))
			throw new ArgumentException($"Unknown hash algorithm '{algorithmName}'.");

		// A name that parses but is not in the supported list raises NotSupportedException rather
		// than ArgumentException.
		if (!SupportedHashAlgorithms.Contains(algorithm))
			throw new NotSupportedException($"Hash algorithm '{algorithm}' is not supported");

		return algorithm;
	}

	/// <summary>
	/// Contains all supported hashing algorithms. Can be used to fill the options in the UI and CLI.
	/// </summary>
	public static readonly HashingAlgorithmId[] SupportedHashAlgorithms = Enum.GetValues(typeof(HashingAlgorithmId))
		.Cast<HashingAlgorithmId>()
		.Where(algId =>
	{
		switch (algId)
		{
			case HashingAlgorithmId.MD5:
			case HashingAlgorithmId.SHA1:
			case HashingAlgorithmId.SHA256:
			case HashingAlgorithmId.SHA384:
			case HashingAlgorithmId.SHA512:
				return true;

			default:
				return false;
		}
	}).Select(x => x).ToArray();
}
