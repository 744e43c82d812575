using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using System.Security.Cryptography;

namespace Rebex.SftpServer.FileSystemVirtual;

/// <summary>
/// Represents a configuration for the Argon2 hashing algorithm.
/// </summary>
/// <param name="Configuration">The configuration for the hashing algorithm.</param>
/// <param name="SaltLengthBytes">The number of bytes used for salting.</param>
/// <param name="TagLengthBytes">The number of bytes to generate for the hashed output.</param>
public record Argon2AlgorithmDefinition(Argon2Configuration Configuration, int SaltLengthBytes, int TagLengthBytes)
	: KeyDerivationAlgorithmDefinition()
{
	/// <inheritdoc cref="KeyDerivationAlgorithmDefinition.Id"/>
	public override string Id => Configuration.Type switch
	{
		Argon2Type.Argon2d => "argon2d",
		Argon2Type.Argon2i => "argon2i",
		Argon2Type.Argon2id => "argon2id",
		_ => throw new ArgumentOutOfRangeException()
	};

	/// <inheritdoc cref="KeyDerivationAlgorithmDefinition.GetWarnings"/>
	public override IEnumerable<string> GetWarnings() {
		// MemoryCost is in kibibytes, as Argon2 defines it: 2097152 KiB is 2 GiB and 65536 KiB is
		// 64 MiB. The two iteration ranges do not overlap, so at most one memory warning is
		// yielded.
		if (Configuration is { MemoryCost: < 2097152, Iterations: < 3 })
			yield return "Recommended memory cost for 1-2 iterations is 2GB.";
		if (Configuration is { MemoryCost: < 65536, Iterations: >= 3 })
			yield return "Recommended memory cost for 3+ iterations is 64MB.";
		// The salt and tag checks are independent of the memory checks, so a weak setup can yield
		// up to three warnings.
		if (SaltLengthBytes < 16)
			yield return "Recommended salt length is at least 16 bytes.";
		if (TagLengthBytes < 16)
			yield return "Recommended tag length is at least 16 bytes.";
	}

	/// <inheritdoc/>
	public override string ToString() {
		var builder = new System.Text.StringBuilder();
		builder.Append("Argon2AlgorithmDefinition");
		builder.Append(" { ");
		// The space before the closing brace is added only when members were written, e.g.
		// "Argon2AlgorithmDefinition { Configuration = ..., SaltLengthBytes = 16, TagLengthBytes =
		// 32 }".
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc/>
	protected override bool PrintMembers(System.Text.StringBuilder builder) {
		// Base members come first. The separator is written only if the base printed something, so
		// there is never a leading comma.
		if (base.PrintMembers(builder))
			builder.Append(", ");
		builder.Append("Configuration = ");
		builder.Append(Configuration);
		builder.Append(", SaltLengthBytes = ");
		builder.Append(SaltLengthBytes.ToString());
		builder.Append(", TagLengthBytes = ");
		builder.Append(TagLengthBytes.ToString());
		// Returning true tells ToString that members were written and the trailing space is
		// needed.
		return true;
	}
}

/// <summary>
/// Represents a configuration for a key derivation algorithm using hashing techniques.
/// </summary>
/// <param name="Algorithm">The hashing algorithm ID to be employed in the key derivation process.</param>
/// <param name="SaltLengthBytes">The length of the random salt to be used during key derivation, in bytes.</param>
/// <param name="SaltOrder">Specifies the order in which the salt is incorporated into the key derivation process.</param>
public sealed record SimpleHashAlgorithmDefinition(HashingAlgorithmId Algorithm, int SaltLengthBytes, SaltOrder SaltOrder)
	: KeyDerivationAlgorithmDefinition()
{
	/// <inheritdoc cref="KeyDerivationAlgorithmDefinition.Id"/>
	public override string Id => AlgorithmToString(Algorithm);

	/// <summary>
	/// Converts a hashing algorithm identifier to its string representation.
	/// </summary>
	/// <param name="algorithm">The hashing algorithm to convert to a string.</param>
	/// <returns>The string representation of the specified algorithm.</returns>
	/// <exception cref="NotSupportedException">Thrown if the specified algorithm is not defined.</exception>
	public static string AlgorithmToString(HashingAlgorithmId algorithm) =>
		Enum.IsDefined(algorithm)
			? algorithm.ToString()
			: throw new NotSupportedException($"Algorithm {algorithm} not supported");

	/// <inheritdoc cref="KeyDerivationAlgorithmDefinition.GetWarnings"/>
	public override IEnumerable<string> GetWarnings() {
		if (!Algorithm.IsSecure()) yield return $"{Algorithm} hashes are insecure!";
		// The else keeps an empty salt from also being reported as short. Only lengths 1 to 7 get
		// the second warning.
		if (SaltLengthBytes == 0) yield return $"Unsalted passwords are very insecure and vulnerable to rainbow table attacks!";
		else if (SaltLengthBytes<8) yield return $"Salt is very short and thus partially vulnerable to rainbow table attacks";
	}

	/// <inheritdoc/>
	public override string ToString() {
		var builder = new System.Text.StringBuilder();
		builder.Append("SimpleHashAlgorithmDefinition");
		builder.Append(" { ");
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}
	
	/// <inheritdoc/>
	protected override bool PrintMembers(System.Text.StringBuilder builder) {
		if (base.PrintMembers(builder))
			builder.Append(", ");
		builder.Append("Algorithm = ");
		builder.Append(Algorithm.ToString());
		builder.Append(", SaltLengthBytes = ");
		builder.Append(SaltLengthBytes.ToString());
		builder.Append(", SaltOrder = ");
		builder.Append(SaltOrder.ToString());
		return true;
	}
}
