namespace Licensing {
	using System.Security.Cryptography;

	internal class RsaKey {

		public RsaKey() {
		}

		/// <summary>
		/// Public exponent as big-endian bytes, as RSAParameters expects.
		/// </summary>
		public static readonly byte[] Exponent = new byte[] {
			0, 1, 0, 1
		};

		// 64-byte modulus of the license signing key
		public static readonly byte[] Modulus = new byte[64];


	}

}
