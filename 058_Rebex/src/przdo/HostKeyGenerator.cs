/*
 * Creates SSH host keys and writes any that are missing into a directory in OpenSsh format. It
 * also maps a requested algorithm and bit size onto an SshHostKeyAlgorithm.
 * CreateMissingDefaultHostKeys first builds the fixed default set, after registering plugins, then
 * passes it to CreateMissingHostKeys. That method names each file from two properties of its key
 * and either skips or throws when the file already exists. CreateHostKey and AsKeyPair both rely
 * on GetHostKeyAlgorithm, which rejects unsupported sizes and replaces a size of 0 with a default.
 */
namespace przdo;

using Path = System.IO.Path;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.SftpServer;
using Rebex.SftpServer.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class HostKeyGenerator
{
	/// <summary>
	/// Creates a complete list of supported host's private keys.
	/// </summary>
	public static ppnnr[] CreateDefaultHostKeys()
	{
		// ensure plugins are loaded
		PluginRegistration.RegisterPlugins();

		// The keys are written in this order: ECDSA P-256, Ed25519, then RSA. Only RSA gets an
		// explicit size (2048).
		return new[]
		{
			ppnnr.eissc(SshHostKeyAlgorithm.ECDsaNistP256),
			ppnnr.eissc(SshHostKeyAlgorithm.ED25519),
			ppnnr.sezuc(SshHostKeyAlgorithm.RSA, 2048),
		};
	}

	public static void CreateMissingDefaultHostKeys(string hostKeysPath, bool lenient)
	{
		ppnnr[] hostKeys = CreateDefaultHostKeys();

		// create all missing host keys
		CreateMissingHostKeys(hostKeys, hostKeysPath, lenient);
	}

	/// <summary>
	/// Creates missing host keys in given path.
	/// </summary>
	/// <param name="hostKeys">Host keys to use.</param>
	/// <param name="hostKeysPath">Path to host keys.</param>
	/// <param name="lenient">Error is lenient - if true: skip key files that already exist; if false: throw an exception if the file already exists.</param>
	public static void CreateMissingHostKeys(ICollection<ppnnr> hostKeys, string hostKeysPath, bool lenient)
	{
		// A null path throws ArgumentNullException. An empty or whitespace path throws a plain
		// ArgumentException with no message.
		if (hostKeysPath == null) throw new ArgumentNullException(nameof(hostKeysPath));
		if (string.IsNullOrWhiteSpace(hostKeysPath)) throw new ArgumentException();
		// Creates the directory and any missing parents, and does nothing if it already exists.
		Directory.CreateDirectory(hostKeysPath);

		foreach (var hostKey in hostKeys)
		{
			// The file name uses two values of the key, lowercased. Two keys with equal values map
			// to one file, so the second is handled as already existing.
			var fileName = $"pritemex-host-ssh-key-{((xgavb)hostKey).pdegy}_{((xgavb)hostKey).cjpcc}".ToLowerInvariant();
			var fullPath = Path.GetFullPath(Path.Combine(hostKeysPath, fileName));

			if (File.Exists(fullPath))
			{
				if (lenient)
				{
					jmrgw.ybbww.xffbl("Host key already exists at: " + fullPath + " Skipping.");
					continue;
				}
				else
				{
					// Throwing stops the loop, but files written by earlier iterations stay on
					// disk.
					throw jsbob.jebgr<Exception>(new Exception("Host key already exists. Use --host-keys-lenient flag to skip key files that already exist."), "Host key already exists at: {0}", new object[] { fullPath });
				}
			}

			try
			{
				// Saves in OpenSsh format, passing null as the second argument.
				hostKey.kizxj(fullPath, null, ckctw.OpenSsh);
				jmrgw.ybbww.eukbf("Host key created: " + Path.GetFullPath(fullPath) + ".");
			}
			catch (Exception ex)
			{
				// The object returned by jebgr is discarded, and the bare throw rethrows the
				// original exception with its stack trace.
				jsbob.jebgr<Exception>(ex, "Error writing host key file: {0}: {1}", new object[] { fullPath, ex.Message });
				throw;
			}
		}
	}

	/// <summary>
	/// Validates and normalizes the request before passing it to ppnnr.sezuc. For example, ECDSA
	/// with 384 becomes (ECDsaNistP384, 0).
	/// </summary>
	public static ppnnr CreateHostKey(in AsymmetricKeyAlgorithmName asymmetricKeyAlgorithmName, in int asymmetricKeySizeBits)
	{
		System.ValueTuple<SshHostKeyAlgorithm, int> parameters = GetHostKeyAlgorithm(asymmetricKeyAlgorithmName, asymmetricKeySizeBits);
		SshHostKeyAlgorithm algo = parameters.Item1;
		int keySize = parameters.Item2;
		return ppnnr.sezuc(algo, keySize);
	}

	/// <inheritdoc cref="CreateHostKey"/>
	public static bbaen AsKeyPair(in AsymmetricKeyAlgorithmName asymmetricKeyAlgorithmName, in int asymmetricKeySizeBits)
	{
		return CreateHostKey(asymmetricKeyAlgorithmName, asymmetricKeySizeBits).zruhr();
	}

	/// <summary>
	/// A size of 0 selects a default: RSA 4096, DSA 1024, ECDSA P-521. The curve algorithms return
	/// size 0 because the curve fixes the key length.
	/// </summary>
	public static (SshHostKeyAlgorithm algo, int keySize) GetHostKeyAlgorithm(in AsymmetricKeyAlgorithmName asymmetricKeyAlgorithmName, in int asymmetricKeySizeBits)
	{
		switch (asymmetricKeyAlgorithmName)
		{
			case AsymmetricKeyAlgorithmName.RSA:
				return (SshHostKeyAlgorithm.RSA, ValidateRsaKeySize(asymmetricKeySizeBits));

			case AsymmetricKeyAlgorithmName.DSA:
				return (SshHostKeyAlgorithm.DSS, ValidateDsaKeySize(asymmetricKeySizeBits));

			case AsymmetricKeyAlgorithmName.ECDSA:
				switch (asymmetricKeySizeBits)
				{
					case 256:
						return (SshHostKeyAlgorithm.ECDsaNistP256, 0);

					case 384:
						return (SshHostKeyAlgorithm.ECDsaNistP384, 0);

					case 521:
						return (SshHostKeyAlgorithm.ECDsaNistP521, 0);

					case 0:
						return (SshHostKeyAlgorithm.ECDsaNistP521, 0);

					default:
						throw jsbob.cdalg<NotSupportedException>(new NotSupportedException("Key size is not supported for the requested asymmetric host key."));
				}

			case AsymmetricKeyAlgorithmName.Ed25519:
				// Any other size for Ed25519 is only warned about, not refused. For example, 512
				// still returns (ED25519, 0).
				if (asymmetricKeySizeBits != 256 && asymmetricKeySizeBits != 0)
				{
					jmrgw.yazan.brbek("Ed25519 curve has fixed key len.");
				}
				return (SshHostKeyAlgorithm.ED25519, 0);

			default:
				throw jsbob.cdalg<NotSupportedException>(new NotSupportedException($"Asymmetric host key creation is not supported for the algorithm: { asymmetricKeyAlgorithmName }."));
		}
	}

	public static HashingAlgorithmId ToHashingAlgorithmId(in string hashingAlgorithmName)
	{
		// Lowercasing makes the match case-insensitive. A null name throws NullReferenceException
		// here.
		var name = hashingAlgorithmName.ToLowerInvariant();
		switch (name)
		{
			case HashingAlgorithm.sha1:
			case HashingAlgorithm.sha1Ssh:
				return HashingAlgorithmId.SHA1;

			case HashingAlgorithm.sha256:
			case HashingAlgorithm.sha256Short:
				return HashingAlgorithmId.SHA256;

			case HashingAlgorithm.sha512:
			case HashingAlgorithm.sha512Short:
				return HashingAlgorithmId.SHA512;

			default:
				throw jsbob.cdalg<NotSupportedException>(new NotSupportedException("Invalid or unsupported hashing algorithm:" + hashingAlgorithmName + ". Choose from: sha1, sha256, sha512."));
		}
	}

	/// <summary>
	/// A size of 0 becomes 1024, 512 and 1024 pass unchanged, and every other size throws
	/// NotSupportedException.
	/// </summary>
	private static int ValidateDsaKeySize(int keySize)
	{
		switch (keySize)
		{
			case 0:
				keySize = 1024;
				break;

			case 512:
			case 1024:
				break;

			default:
				throw jsbob.cdalg<NotSupportedException>(new NotSupportedException("Key size is not supported for the requested asymmetric host key."));
		}

		return keySize;
	}

	/// <summary>
	/// A size of 0 becomes 4096, and 2048, 4096 and 8192 pass unchanged. Sizes not listed in the
	/// switch throw NotSupportedException.
	/// </summary>
	private static int ValidateRsaKeySize(int keySize)
	{
		switch (keySize)
		{
			case 0:
				keySize = 4096;
				break;

			// 512 and 1024 are refused, as the message says.
			case 512:
			case 1024:
				throw jsbob.cdalg<NotSupportedException>(new NotSupportedException("RSA keys smaller than 2048 are no longer supported. Use a larger key or another type of key."));

			case 2048:
			case 4096:
			case 8192:
				break;

			case 16384:
				// Logs a warning only; 16384 is still returned and used.
				jmrgw.yazan.brbek("RSA 16k is supported, but may be slow to use. Use DSA instead.");
				break;

			default:
				throw jsbob.cdalg<NotSupportedException>(new NotSupportedException("Key size is not supported for the requested asymmetric host key."));
		}

		return keySize;
	}
}
