namespace Rebex.Net.Internal
{
	using System;
	using System.Text;
	using System.Globalization;
	using System.Security.Cryptography;

	/// <summary>
	/// Computes one-time password responses.
	/// </summary>
	internal class OneTimePassword
	{
		/// <summary>
		/// Returns a string containing the one-time password response.
		/// </summary>
		/// <param name="hashAlgorithm">Hash algorithm that will be used in the hash iterations.</param>
		/// <param name="iterationCount">The number of additional hash iterations.</param>
		/// <param name="password">Password, appended to the seed.</param>
		/// <param name="seed">Seed sent by the server, converted to lowercase and prepended to the password.</param>
		/// <returns>Returns a lowercase hexadecimal string containing the one-time password response.</returns>
		public static string ComputeResponse(HashAlgorithm hashAlgorithm, int iterationCount, string password, string seed)
		{
			// get the bytes of the password
			byte[] pass = Encoding.Default.GetBytes(password);

			// prepare input
			byte[] passwordBytes = Encoding.Default.GetBytes(seed.ToLower(CultureInfo.InvariantCulture));
			// The seed bytes come first and the password bytes follow, so the hashed input is seed
			// plus password.
			byte[] input = new byte[passwordBytes.Length + pass.Length];
			passwordBytes.CopyTo(input, 0);
			pass.CopyTo(input, passwordBytes.Length);

			// perform the hash iterations, folding each hash to 8 bytes
			passwordBytes = input;
			// The loop runs iterationCount + 1 times: one initial hash and then iterationCount
			// more, each over the previous 8-byte result.
			for (int round = 0; round <= iterationCount; round++)
			{
				byte[] md = hashAlgorithm.ComputeHash(passwordBytes);
				passwordBytes = new byte[8];
				// Folds the digest to 8 bytes by XORing its first 8 bytes with its next 8, so the
				// algorithm must produce at least 16 bytes.
				for (int w = 0; w < 8; w++) passwordBytes[w] = (byte)(md[w] ^ md[w + 8]);
			}

			// return hexadecimal representation
			return BitConverter.ToString(passwordBytes).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}
	}
}
