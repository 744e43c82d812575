/*
 * Encrypts with ChaCha20-Poly1305; after a transformation, vaqjx writes the 16-byte tag into
 * authTag at offset and returns that length.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal class AeadChaCha20Poly1305EncodeTransform : ChaCha20Poly1305TransformBase, jvsur
	{
		public AeadChaCha20Poly1305EncodeTransform(byte[] key) : base(key, TransformDirection.DirectionEncoder)
		{
		}

		public int vaqjx(byte[] authTag, int offset)
		{
			rypdc(lpujd.cmatr(authTag, offset, AuthTagSize));
			return AuthTagSize;
		}
	}
}
