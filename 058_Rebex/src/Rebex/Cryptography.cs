/*
 * Turns the bytes of a private key file into key objects by trying readers in order: the
 * PrivateKey constructor, then the PuTTY reader, then a text scan for PEM blocks. A
 * CryptographicException moves on to the next reader, and errors from the last step propagate.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Rebex
{
	public static class Cryptography
	{
		/// <summary>
		/// Parses PEM, PKCS#8 and Putty private key files.
		/// </summary>
		public static PrivateKey[] LoadPrivateKeys(byte[] sourceData)
		{
			try
			{
				return new[] { new PrivateKey(sourceData) };
			}
			catch(CryptographicException)
			{
			}

			try
			{
				var putty = new PuttyPrivateKey();
				using var ms = new MemoryStream(sourceData);
				putty.LoadPrivateKey(ms);

				return new[] { new PrivateKey(putty) };
			}
			catch(CryptographicException)
			{
			}

			var asciiText = Encoding.ASCII.GetString(sourceData);
			return LoadPrivateKeysFromAsciiText(asciiText);
		}

		/// <summary>
		/// Group 1 captures the label, and \1 requires the END line to repeat it; group 2 is the
		/// base64 body, including its line breaks.
		/// </summary>
		private static readonly Regex pemBodyRegex = new Regex(
				@"^-----BEGIN ([A-Z\s]+|OPENSSH PRIVATE KEY)-----\s*(([A-Za-z0-9+=\/\\\r\n])+)-----END \1-----\s*$",
				RegexOptions.Compiled | RegexOptions.Multiline
			);

		private static PrivateKey[] LoadPrivateKeysFromAsciiText(string asciiText)
		{
			var matches = pemBodyRegex.Matches(asciiText);
			// Distinct collapses identical blocks, so a key pasted twice yields one key.
			var pemKeyFiles = matches.Select(match => match.Groups[2].Value).Distinct();

			return pemKeyFiles
				.Select(Convert.FromBase64String)
				.Select(pemBytes => new PrivateKey(pemBytes))
				.ToArray();
		}
	}
}
