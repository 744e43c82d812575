/*
 * Builds X509 certificates from a subject, key algorithm, size, hash and expiry. The
 * string-subject overload accepts only RSA or ECDSA, parses the distinguished name and delegates
 * to the core overload. That overload sets the subject alternative names, a random serial number,
 * key usages and the server-authentication extended key usage, then attaches the private key.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Util;

namespace Rebex.SftpServer.Cli;

public static class CertGenUtil
{
	/// <summary>
	/// Specifies the maximum permissible duration for a digital certificate's validity period.
	/// </summary>
	public static readonly TimeSpan MaximumValidity = TimeSpan.FromDays(36530);

	/// <summary>
	/// Generates a random X509 certificate for SFTP server/SSL.
	/// </summary>
	public static X509Certificate GenerateX509Certificate(
		string subject,
		AsymmetricKeyAlgorithmName keyAlgorithm,
		int keySize,
		string hash,
		DateTime validTo,
		string[] alternativeHostnames)
	{
		if (keyAlgorithm is not (AsymmetricKeyAlgorithmName.RSA or AsymmetricKeyAlgorithmName.ECDSA))
		{
			throw CliErrors.InvalidParameter($"Invalid key algorithm ([s]{keyAlgorithm}[/]) - supported values are: [s]{AsymmetricKeyAlgorithmName.RSA}[/], [s]{AsymmetricKeyAlgorithmName.ECDSA}[/].");
		}

		// A subject that fails to parse becomes an ArgumentException whose message names the
		// option and the value, with markup escaped.
		var distinguishedName = ParseDistinguishedName(subject, "subject").OrThrow(v => new ArgumentException(v).EscapeMarkup());

		// Server certificates get signature and both encipherment usages; the CA variant gets only
		// DigitalSignature.
		return GenerateX509Certificate(distinguishedName, keyAlgorithm, keySize, hash, validTo, alternativeHostnames, KeyUses.DigitalSignature | KeyUses.KeyEncipherment | KeyUses.DataEncipherment);
	}

	/// <summary>
	/// Generates a random X509 certificate for CA.
	/// </summary>
	public static X509Certificate GenerateX509CaCertificate(
		DistinguishedName subject,
		AsymmetricKeyAlgorithmName keyAlgorithm,
		int keySize,
		string hash,
		DateTime validTo,
		string[] alternativeHostnames)
	{
		return GenerateX509Certificate(subject, keyAlgorithm, keySize, hash, validTo, alternativeHostnames, KeyUses.DigitalSignature);
	}

	public static X509Certificate GenerateX509Certificate(
		DistinguishedName subject,
		AsymmetricKeyAlgorithmName keyAlgorithm,
		int keySize,
		string hash,
		DateTime validTo,
		string[] alternativeHostnames,
		KeyUses keyUsage)
	{
		var hashingAlgorithmId = hash.ToHashingAlgorithmId();
		var nonCryptographicKey = keyAlgorithm.ToNonCryptographicKey(keySize);

		// ValidFrom takes its own DateTime.Now, separate from the one the caller used to compute
		// validTo.
		var builder = new CertificateBuilder
		{
			SubjectKey = subject,
			HashingAlgorithmId = hashingAlgorithmId,
			ValidFrom = DateTime.Now,
			ValidTo = validTo
		};
		// The alternative-name extension is added only when at least one hostname was given.
		if (alternativeHostnames.Length > 0)
		{
			builder.SubjectAlternativeNames(alternativeHostnames);
		}

		// The serial number is the 16 bytes of a new GUID.
		builder.SerialNumber(Guid.NewGuid().ToByteArray());
		// 1.3.6.1.5.5.7.3.1 is the TLS server authentication purpose, and it is set for the CA
		// variant too.
		builder.EnhancedKeyUsage(new[] { "1.3.6.1.5.5.7.3.1" });
		builder.KeyUsage = keyUsage;

		var value = builder.Build(nonCryptographicKey);
		// Attaching the key lets the returned certificate carry its private key, for example when
		// it is later stored as PFX.
		value.SetPrivateKey(nonCryptographicKey);

		return value;
	}

	/// <summary>
	/// Converts any constructor exception into Nothing, with a message naming the option and the
	/// value, instead of throwing.
	/// </summary>
	public static Maybe<DistinguishedName> ParseDistinguishedName(string value, string optionName)
	{
		try
		{
			var name = new DistinguishedName(value);
			return Maybe<DistinguishedName>.Some(name);
		}
		catch (Exception ex)
		{
			return Maybe<DistinguishedName>.Nothing($"Invalid {optionName} \"{value}\": {ex.Message}");
		}
	}
}
