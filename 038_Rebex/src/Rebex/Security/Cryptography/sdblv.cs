/*
 * Declares a single-block cipher contract and a fixed set of lowercase elliptic-curve name
 * strings; nothing here connects the two.
 */
namespace Rebex.Security.Cryptography
{
	internal interface IBlockTransform
	{
		int BlockSize { get; }
		/// <summary>
		/// Input and output each take their own array and offset, so a result can be written into a
		/// different buffer.
		/// </summary>
		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
	internal static class EllipticCurveNames
	{
		public const string None = "none";
		public const string NistP256 = "nistp256";
		public const string NistP384 = "nistp384";
		public const string NistP521 = "nistp521";
		public const string BrainpoolP256R1 = "brainpoolp256r1";
		public const string BrainpoolP384R1 = "brainpoolp384r1";
		public const string BrainpoolP512R1 = "brainpoolp512r1";
		public const string Secp256K1 = "secp256k1";
		/// <summary>
		/// In the SEC 2 and NIST standards, secp256r1 and nistp256 name the same curve.
		/// </summary>
		public const string Secp256R1 = "secp256r1";
		public const string Secp384R1 = "secp384r1";
		public const string Secp521R1 = "secp521r1";
		public const string Curve25519 = "curve25519";
		public const string X25519 = "x25519";
		public const string Ed25519 = "ed25519";
	}
}
