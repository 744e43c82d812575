/*
 * Checks whether a certificate is in a fixed set by hashing the bytes from its cluop() with
 * SHA-256 and comparing the digest with eleven stored 32-byte values. The table is a static
 * readonly array, built once and shared by every call, and IsKnownCertificate only reads it.
 */
using System;
using Rebex.Security.Cryptography;

namespace tzguv
{
	internal static class KnownCertificates
	{
		/// <summary>
		/// Checks whether the SHA-256 hash of the specific certificate matches one of the known certificate hashes.
		/// </summary>
		/// <param name="current">The current certificate.</param>
		/// <returns><b>true</b> if the hash of <paramref name="current"/> is a known one; otherwise, <b>false</b>.</returns>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="current"/> is null.</exception>
		public static bool IsKnownCertificate(nlvws current)
		{
			if (current == null)
			{
				throw new ArgumentNullException("current");
			}
			// The digest covers exactly what cluop() returns, so a match depends on those bytes,
			// not on any parsed field of the certificate.
			byte[] hash = innwl.mbjtr(HashingAlgorithmId.SHA256, current.cluop());
			byte[][] array = KnownCertificateHashes;
			// This is a linear scan: the first equal entry ends it with true, and false comes only
			// after all eleven entries have been compared.
			foreach (byte[] knownHash in array)
			{
				if (ijatk.ufkix(hash, knownHash))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// There are eleven entries of 32 bytes each, the size of a SHA-256 digest. A new entry
		/// must be computed the same way, with SHA-256 over the bytes cluop() yields, or it can
		/// never compare equal to the digest computed above.
		/// </summary>
		private static readonly byte[][] KnownCertificateHashes = new byte[11][]
		{
			new byte[32]
			{
				237, 139, 12, 97, 37, 154, 194, 63, 70, 104,
				72, 73, 134, 111, 191, 220, 195, 73, 168, 145,
				77, 201, 108, 138, 41, 108, 175, 237, 160, 135,
				129, 224
			},
			new byte[32]
			{
				45, 96, 111, 54, 207, 236, 199, 249, 198, 207,
				65, 112, 33, 40, 29, 91, 120, 252, 85, 200,
				107, 44, 179, 60, 240, 51, 2, 237, 20, 174,
				40, 34
			},
			new byte[32]
			{
				234, 83, 151, 200, 83, 134, 58, 31, 135, 134,
				168, 33, 170, 174, 29, 58, 202, 60, 108, 75,
				26, 23, 111, 38, 112, 233, 253, 102, 119, 170,
				150, 33
			},
			new byte[32]
			{
				44, 109, 126, 186, 215, 103, 43, 34, 212, 242,
				102, 237, 20, 203, 183, 183, 114, 181, 201, 254,
				112, 124, 88, 131, 138, 171, 186, 45, 97, 143,
				164, 11
			},
			new byte[32]
			{
				106, 99, 73, 187, 245, 18, 145, 130, 249, 230,
				202, 252, 50, 10, 5, 165, 47, 147, 252, 53,
				0, 14, 221, 244, 36, 71, 5, 142, 144, 111,
				213, 48
			},
			new byte[32]
			{
				200, 216, 249, 37, 164, 222, 14, 117, 101, 162,
				199, 19, 9, 79, 46, 133, 90, 184, 16, 127,
				128, 157, 90, 16, 179, 83, 231, 190, 237, 245,
				241, 176
			},
			new byte[32]
			{
				217, 68, 171, 207, 177, 227, 124, 168, 195, 214,
				94, 23, 17, 255, 128, 220, 101, 195, 123, 157,
				31, 184, 195, 112, 5, 175, 87, 147, 77, 99,
				193, 166
			},
			new byte[32]
			{
				47, 198, 110, 7, 117, 141, 248, 161, 247, 138,
				134, 174, 100, 91, 136, 210, 40, 26, 100, 110,
				8, 176, 107, 251, 68, 104, 154, 206, 32, 82,
				228, 136
			},
			new byte[32]
			{
				207, 139, 112, 21, 125, 246, 198, 37, 28, 34,
				144, 32, 205, 155, 61, 135, 107, 224, 161, 250,
				115, 17, 204, 70, 25, 49, 249, 26, 103, 209,
				196, 184
			},
			new byte[32]
			{
				72, 199, 95, 204, 132, 69, 99, 42, 8, 197,
				174, 59, 52, 117, 165, 154, 142, 234, 237, 206,
				122, 103, 161, 152, 21, 206, 33, 243, 199, 183,
				132, 127
			},
			new byte[32]
			{
				32, 39, 207, 39, 88, 40, 112, 213, 34, 101,
				229, 126, 147, 246, 36, 17, 61, 102, 162, 184,
				86, 26, 79, 235, 114, 186, 3, 211, 43, 206,
				115, 67
			}
		};
	}
}
