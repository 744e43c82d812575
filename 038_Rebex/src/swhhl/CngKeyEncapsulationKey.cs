/*
 * Wraps a CNG key-encapsulation key. During generation, tqfla names the parameter set on the
 * handle. Afterwards rpbav encapsulates, producing a ciphertext and a shared secret, and qpccz
 * decapsulates a ciphertext back to the secret. Signing, and private-key import or export through
 * PrivateKeyInfo, throw or report no support.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngKeyEncapsulationKey : vcffw, dbujv, pygxh
	{
		public CngKeyEncapsulationKey(vmlkb algorithm) : base(algorithm)
		{
		}

		public override bool ardch(bydea signatureAlgorithm)
		{
			return false;
		}

		public override void wugjv(PrivateKeyInfo privateKey)
		{
			throw new System.NotSupportedException();
		}

		public override PrivateKeyInfo cplfq(bool includeAttributes)
		{
			throw new System.NotSupportedException();
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		protected override void tqfla(nmtsi.bspfe keyHandle, object parameters)
		{
			// CNG reads this property as a null-terminated UTF-16 string, so the appended
			// terminator is counted. A 4-character name gives 10 bytes.
			byte[] name = System.Text.Encoding.Unicode.GetBytes(ytyhq.zinak.psvsu + "\0");
			nmtsi.gkvtu(nmtsi.BCryptSetProperty(keyHandle, "ParameterSetName", name, name.Length, 0u));
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		public void rpbav(out byte[] ciphertext, out byte[] sharedSecret)
		{
			int secretLength = 0;
			int ciphertextLength = 0;
			// The first call passes null buffers to learn both output sizes. The second call fills
			// arrays of exactly those sizes.
			nmtsi.gkvtu(nmtsi.BCryptEncapsulate(uzbhq, null, 0, out secretLength, null, 0, out ciphertextLength, 0u));
			sharedSecret = new byte[secretLength];
			ciphertext = new byte[ciphertextLength];
			nmtsi.gkvtu(nmtsi.BCryptEncapsulate(uzbhq, sharedSecret, secretLength, out secretLength, ciphertext, ciphertextLength, out ciphertextLength, 0u));
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		public byte[] qpccz(byte[] ciphertext)
		{
			int secretLength = 0;
			// Same two-call pattern: the first call asks for the size, and the second decapsulates
			// into a buffer of the reported size.
			nmtsi.gkvtu(nmtsi.BCryptDecapsulate(uzbhq, ciphertext, ciphertext.Length, null, 0, out secretLength, 0u));
			byte[] sharedSecret = new byte[secretLength];
			nmtsi.gkvtu(nmtsi.BCryptDecapsulate(uzbhq, ciphertext, ciphertext.Length, sharedSecret, secretLength, out secretLength, 0u));
			return sharedSecret;
		}
	}
}
