using System;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Credentials;

namespace Rebex.SftpServer
{
	/// <summary>
	/// Helpers for password hash commands.
	/// </summary>
	public static class AddPasswordCommand
	{
		/// <summary>
		/// Writes the password hash lines produced for the specified password.
		/// </summary>
		/// <param name="password">The password.</param>
		public static void Run(string password)
		{
			Result<PasswordHashOutput> result = PasswordHashGenerator.Generate(password);
			if (result.IsSuccess)
			{
				foreach (string line in result.GetValue().ToLines())
				{
					ConsoleOutput.Default.WriteLine(line);
				}
			}
		}


		public const string salt_first = "salt-first";
		public const string password_first = "password-first";

		/// <summary>
		/// The match is anchored only at the start, so text after the salt is ignored. The hex
		/// groups also accept the letter x, so an "0x" prefix passes the pattern.
		/// </summary>
		static readonly Regex pwdRegex = new Regex(@"^(salt-first|password-first),([\da-fx]+),([\da-fx]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>
		/// Parses the specified string as a password hash with optional salt.
		/// </summary>
		/// <param name="s">The string containing the hash.</param>
		/// <param name="passwordHash2">Parsed password hash.</param>
		/// <returns>Error text, null if string was parsed successfully.</returns>
		public static string ParsePasswordHash(string s, out string passwordHash2)
		{
			if (s == null) throw new ArgumentNullException("s");

			// The out value stays null on every error return.
			passwordHash2 = null;

			var match = pwdRegex.Match(s);
			if (!match.Success)
			{
				return @"Invalid password hash format - expected <salt-first|password-first>,<password hash hex>,<salt hex>, e.g. 'salt-first,0xabc...,0xabc...'";
			}

			SaltOrder saltOrder;
			// IgnoreCase lets "Salt-First" match, so the value is lowered before it is compared
			// with the constants.
			switch (match.Groups[1].Value.ToLowerInvariant())
			{
				case salt_first:
					saltOrder = SaltOrder.SaltFirst;
					break;

				case password_first:
					saltOrder = SaltOrder.PasswordFirst;
					break;
				default:
					throw new InvalidOperationException();
			}

			// A group can match the pattern yet still fail hex parsing, for example with a stray x
			// in the middle.
			if (!match.Groups[2].Value.TryParseHex(out byte[] hash))
				return "Password hash is not a hex string.";

			if (!match.Groups[3].Value.TryParseHex(out byte[] salt))
				return "Salt is not a hex string.";

			// The algorithm is picked from the hash length alone, so a hash of unusual length is
			// rejected.
			var hashingAlgorithm = HashUtils.GetHashingAlgorithmByHashLength(hash.Length);
			if (!hashingAlgorithm.HasValue)
				return "Size of hash does not match to any known hashing algorithms.";

			passwordHash2 = HashUtils.WriteLoginHash(hashingAlgorithm.Value, salt, hash, saltOrder);
			return null;
		}
	}
}
