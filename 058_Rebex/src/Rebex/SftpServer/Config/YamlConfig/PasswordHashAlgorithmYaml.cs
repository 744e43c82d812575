using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Hashing.Argon2;

namespace Rebex.SftpServer.Config.YamlConfig;

/// <summary>
/// The users section's password hash algorithm, in one of the two forms the configuration file
/// holds. Written from their caller, ServerConfigurationYamlConverter; no file declared them.
/// </summary>
public interface IPasswordHashAlgorithm
{
}

/// <summary>
/// A plain hash over salt and password, as in "passwordHashAlgorithm: SHA512".
/// </summary>
public sealed record HashingAlgorithmYaml(HashingAlgorithmId Algorithm, int SaltLength, SaltOrder SaltOrder) : IPasswordHashAlgorithm;

/// <summary>
/// Argon2, as in "passwordHashAlgorithm: { type: Argon2id, ... }".
/// </summary>
internal sealed record Argon2ConfigurationYaml(Argon2ConfigurationYaml.Argon2Settings Configuration, int SaltSize, int TagSize) : IPasswordHashAlgorithm
{
	public string AlgorithmName => Configuration.Type.ToString();

	public sealed record Argon2Settings(ArgonType Type, int MemoryCostParameter, int TimeCostParameter, int Parallelism);
}

internal static class HashAlgorithmDefaults
{
	/// <summary>
	/// Argon2id with 64 MiB of memory, 3 passes, 4 lanes, a 16-byte salt and a 32-byte tag.
	/// </summary>
	public static Argon2ConfigurationYaml Argon2 { get; } = new(new(ArgonType.Argon2id, 65536, 3, 4), 16, 32);
}

internal static class Argon2TypeExtensions
{
	/// <summary>
	/// Accepts the names Argon2d, Argon2i and Argon2id, in any case.
	/// </summary>
	public static bool TryParse(ReadOnlySpan<char> text, out ArgonType type)
		=> Enum.TryParse(text, true, out type) && Enum.IsDefined(type);
}
