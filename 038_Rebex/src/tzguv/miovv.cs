using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace tzguv
{
	/// <summary>
	/// An ASN.1 container of a PKCS#7 DigestInfo structure;
	/// see <a href="https://datatracker.ietf.org/doc/html/rfc3447#page-43">RFC 3447<a/>.
	/// </summary>
	internal class miovv : xlbgj {
		private qnbce digestAlgorithm; //AlgorithmIdentifier : DigestAlgorithm
		private bzbqi digestValue; // Digest : The digest of contentInfo (of Message)

		public miovv() { }

		/// <summary>
		/// The algorithm identifier is paired with the parameters produced by cknxa.
		/// </summary>
		public miovv(wizuq digestAlgorithm, byte[] digest) {
			this.digestAlgorithm = new qnbce(digestAlgorithm, new cknxa().bbhma());
			this.digestValue = new bzbqi(digest, false);
		}

		/// <summary>
		/// Returns parsed Digest Identifier.
		/// </summary>
		public wizuq bommb => this.digestAlgorithm.rgmcf;

		/// <summary>
		/// Returns parsed Digest. The length is dependent on the digest algorithm used.
		/// </summary>
		public byte[] gptjy => this.digestValue.egvkl;

		void xlbgj.nilog(xkjxt tag, bool constructed, int index) => tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);

		/// <summary>
		/// Element 0 is the digest AlgorithmIdentifier and element 1 the digest value. Later
		/// elements get no container.
		/// </summary>
		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index) {
			switch (index) {
				case 0:
					this.digestAlgorithm = new qnbce();
					return this.digestAlgorithm;
				case 1:
					this.digestValue = new bzbqi();
					return this.digestValue;
				default:
					return null;
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count) { }

		/// <summary>
		/// A DigestInfo missing either element is rejected, so the getters above are non-null after
		/// a successful decode.
		/// </summary>
		void xlbgj.hkgcg() {
			if ((this.digestAlgorithm == null)) {
				throw new CryptographicException("Digest algorithm not found in DigestInfo.");
			}
			if ((this.digestValue == null)) {
				throw new CryptographicException("Digest not found in DigestInfo.");
			}
		}

		public void wgofq(nlmwj writer) {
			writer.bybgd(this.digestAlgorithm, this.digestValue);
		}
	}
}
