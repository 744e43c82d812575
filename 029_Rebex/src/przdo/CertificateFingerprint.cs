using System;
using System.ComponentModel;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace przdo
{
	/// <summary>
	/// Represents an SSL or SSH certificate fingerprint (hash).
	/// </summary>
	public class CertificateFingerprint
	{
		/// <summary>
		/// Holds the raw input the fingerprint is hashed from, not the hash itself; every ToArray
		/// or ToString call hashes it again.
		/// </summary>
		private readonly byte[] fingerprintData;

		/// <summary>
		/// Keeps the caller's array without copying, so later changes to that array change every
		/// fingerprint computed afterwards.
		/// </summary>
		private CertificateFingerprint(byte[] data)
		{
			fingerprintData = data;
		}

		/// <summary>
		/// Creates a new <see cref="T:Rebex.Net.CertificateFingerprint" /> instance
		/// that uses the specified array as the data the fingerprint is computed from.
		/// </summary>
		/// <param name="hash">The array of bytes the fingerprint is computed from.</param>
		public static CertificateFingerprint Create(byte[] hash)
		{
			// An empty array is accepted; only null is rejected.
			if (hash == null)
			{
				throw new ArgumentNullException("hash");
			}
			return new CertificateFingerprint(hash);
		}

		/// <summary>Parses a base64 string containing the data the fingerprint is computed from.</summary>
		/// <param name="value">The base64 encoded string.</param>
		public static CertificateFingerprint Parse(string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			byte[] array;
			try
			{
				// Convert.FromBase64String needs the padding, so strings produced by ToString with
				// base64 (padding trimmed) may not parse back here.
				array = Convert.FromBase64String(value);
			}
			catch (FormatException)
			{
				// The FormatException is replaced so callers see an ArgumentException naming the
				// parameter.
				throw new ArgumentException("The value does not represent a valid base64 encoded string.", "value");
			}
			return new CertificateFingerprint(array);
		}

		/// <summary>
		/// Converts a <see cref="T:Rebex.Net.CertificateFingerprint" /> object to an array of bytes.
		/// </summary>
		/// <returns>An array of bytes containing the certificate fingerprint.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("ToArray() method has been deprecated. Use ToArray(SignatureHashAlgorithm) instead.", false)]
		public byte[] ToArray()
		{
			// Kept for compatibility and fixed to SHA1, matching the parameterless ToString.
			return ToArray(SignatureHashAlgorithm.SHA1);
		}

		/// <summary>
		/// Returns a string that represents the current certificate fingerprint using SHA1 algorithm.
		/// The string is base64 encoded without padding.
		/// </summary>
		/// <returns>The string representing the certificate fingerprint.</returns>
		public override string ToString()
		{
			// Base64 without padding, for example a 20-byte SHA1 hash gives 28 characters with one
			// trailing '=' removed, leaving 27.
			return ToString(SignatureHashAlgorithm.SHA1, true);
		}

		/// <summary>
		/// Computes the fingerprint using the specified hash algorithm.
		/// </summary>
		/// <param name="hashAlgorithm">The hash algorithm used to create the fingerprint.</param>
		/// <returns>The array of bytes containing certificate fingerprint value.</returns>
		public byte[] ToArray(SignatureHashAlgorithm hashAlgorithm)
		{
			// Unrecognised values, including None, map to Unknown; the Other flag is OR-ed onto
			// every result, Unknown included.
			HashingAlgorithmId hashingAlgorithmId = hashAlgorithm switch
			{
				SignatureHashAlgorithm.MD5 => HashingAlgorithmId.MD5, 
				SignatureHashAlgorithm.None => HashingAlgorithmId.Unknown, 
				SignatureHashAlgorithm.SHA1 => HashingAlgorithmId.SHA1, 
				SignatureHashAlgorithm.SHA256 => HashingAlgorithmId.SHA256, 
				SignatureHashAlgorithm.SHA384 => HashingAlgorithmId.SHA384, 
				SignatureHashAlgorithm.SHA512 => HashingAlgorithmId.SHA512, 
				SignatureHashAlgorithm.RIPEMD160 => HashingAlgorithmId.RIPEMD160, 
				_ => HashingAlgorithmId.Unknown, 
			} | HashingAlgorithmId.Other;
			return new kudfu(hashingAlgorithmId).ftxuz(fingerprintData);
		}

		/// <summary>
		/// Returns a string that represents the current certificate fingerprint using specified algorithm.
		/// </summary>
		/// <param name="hashAlgorithm">The hash algorithm used to create the fingerprint.</param>
		/// <returns>The string representing the certificate fingerprint.</returns>
		public string ToString(SignatureHashAlgorithm hashAlgorithm)
		{
			// Without the base64 flag the hex form is used, unlike the parameterless ToString
			// which uses base64.
			return ToString(hashAlgorithm, useBase64: false);
		}

		/// <summary>
		/// Returns a string that represents the current certificate fingerprint using specified hash algorithm.
		/// </summary>
		/// <param name="hashAlgorithm">The hash algorithm used to create the fingerprint.</param>
		/// <param name="useBase64">Whether the fingerprint is base64 encoded without padding (true) or written as lowercase hex bytes delimited by ':' (false).</param>
		/// <returns>The string representing the certificate fingerprint.</returns>
		public string ToString(SignatureHashAlgorithm hashAlgorithm, bool useBase64)
		{
			byte[] array = ToArray(hashAlgorithm);
			if (useBase64)
			{
				// Trailing '=' padding is stripped, so the result is not a padded base64 string.
				return Convert.ToBase64String(array).TrimEnd('=');
			}
			// BitConverter gives uppercase pairs joined by '-'; lowercasing with the invariant
			// culture and swapping '-' for ':' gives for example "0a:1b:ff".
			return BitConverter.ToString(array).ToLower(System.Globalization.CultureInfo.InvariantCulture).Replace('-', ':');
		}
	}
}
