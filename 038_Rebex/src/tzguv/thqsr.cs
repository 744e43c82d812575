using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace tzguv
{
	/// <summary>
	/// An ASN.1 container of a PKCS#5 PBES2-params type;
	/// see <a href="http://www.rfc-editor.org/rfc/rfc2898.txt">RFC 2898<a/>.
	/// </summary>
	internal class thqsr : xlbgj	{
		private qnbce keyDerivationFunction; // Key derivation function: a KDF 
		private qnbce encryptionScheme; // Encryption algorithm used to generate keys for encryption and MAC

		public qnbce kqxcr => this.keyDerivationFunction;
		public qnbce lqpbr => this.encryptionScheme;

		public thqsr() { }

		/// <summary>
		/// The identifiers are stored as given; nothing checks them until encoding.
		/// </summary>
		public thqsr(qnbce kdf, qnbce encryptionAlgo)	{
			this.keyDerivationFunction = kdf;
			this.encryptionScheme = encryptionAlgo;
		}

		void xlbgj.nilog(xkjxt tag, bool constructed, int index) => tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);

		/// <summary>
		/// Index 0 is the key derivation function and index 1 the encryption scheme. Later elements
		/// get no container.
		/// </summary>
		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)	{
			switch (index)	{
				case 0:
					this.keyDerivationFunction = new qnbce();
					return this.keyDerivationFunction;
				case 1:
					this.encryptionScheme = new qnbce();
					return this.encryptionScheme;
				default:
					return null;
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count) { }

		/// <summary>
		/// Both identifiers must be present after decoding, so kqxcr and lqpbr are non-null after a
		/// successful decode.
		/// </summary>
		void xlbgj.hkgcg()	{
			if ((this.keyDerivationFunction == null))
				throw new CryptographicException("Key derivation algorithm not found in PBES2Parameters.");
			if ((this.encryptionScheme == null))
				throw new CryptographicException("Key encryption algorithm not found in PBES2Parameters.");
		}

		/// <summary>
		/// Written in the same order as decoded: KDF first, then the encryption scheme.
		/// </summary>
		void xlbgj.wgofq(nlmwj writer) => writer.bybgd(this.keyDerivationFunction, this.encryptionScheme);
	}
}
