using System.Linq;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace tzguv
{
	/// <summary>
	/// Abstract ASN.1 type for encoding and decoding of DSS parameters.
	/// </summary>
	/// <remarks>
	/// <pre>
	///		Dss-Parms ::= SEQUENCE {
	///			p      INTEGER,
	///			q      INTEGER,
	///			g      INTEGER }
	/// </pre>
	/// <para>
	/// See <a href="https://tools.ietf.org/html/rfc3279#section-2.3.2">RFC 3279</a>.
	/// </para>
	/// </remarks>
	internal class kgflo : xlbgj
    {
		/// <summary>
		/// Set only once the third element is reached, so fewer than three INTEGERs fail
		/// completion. Elements beyond the third get no container.
		/// </summary>
		private bool complete = false;
		private readonly qrpxo prime = new qrpxo();
		private readonly qrpxo subprime = new qrpxo();
		private readonly qrpxo generator = new qrpxo();

	    internal kgflo() { }

		internal kgflo(qrpxo p, qrpxo q, qrpxo g)
	    {
			prime = p;
			subprime = q;
			generator = g;
		}

		public System.Security.Cryptography.DSAParameters xqkfm() => new System.Security.Cryptography.DSAParameters {
			P = qrpxo.gopty(this.prime.egvkl),
			Q = qrpxo.gopty(this.subprime.egvkl),
			G = qrpxo.gopty(this.generator.egvkl)
		};

		void xlbgj.nilog(xkjxt tag, bool constructed, int index) => tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);

		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index) {
			switch (index) {
				case 0:
					return this.prime;
				case 1:
					return this.subprime;
				case 2:
					// Index 2 can only be reached after p and q were read at indices 0 and 1.
					this.complete = true;
					return this.generator;
				default:
					return null;
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count) { }

		void xlbgj.hkgcg() {
			if (!this.complete)
				throw new CryptographicException("Invalid DssParms.");
		}

		public void wgofq(nlmwj writer) => writer.bybgd(this.prime, this.subprime, this.generator);

		/// <summary>
		/// Import a DSA key from a DER-encoded byte sequence.
		/// </summary>
		internal static System.Security.Cryptography.DSAParameters kmdpn(byte[] data)
		{
			kgflo dss = new kgflo();
			tsujt.oofeq(dss, data);
			DSAParameters param = dss.xqkfm();
			// for harmonization with other DSA keys, set the parameter J = (p-1)/q
			cokel p = cokel.wchxm(param.P);
			cokel q = cokel.wchxm(param.Q);
			cokel j = (p - (cokel)1) / q;
			param.J = j.obozw(false);
			return param;
		}
	}
}
