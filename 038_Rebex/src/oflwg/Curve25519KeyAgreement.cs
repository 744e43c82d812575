/*
 * Curve25519 key agreement. Both public entry points run rlfkb first and then use base-class
 * derivation. cwron turns a peer public value into a key blob through flhpk, noting whether the
 * name is ecdh-sha2-curve25519. nweun returns false for every hash.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using static oflwg.coxuk;
using alghelpers = oflwg.vrtkw;

namespace oflwg
{
	// Key agreement based on Curve25519.
	internal class Curve25519KeyAgreement : ibfhi, jhttc, onyrr, knsnn
	{
		public Curve25519KeyAgreement(eagty context)
			: base(context)
		{
		}

		public override bool nweun(qbbum hashAlg)
		{
			return false;
		}

		public virtual KeyMaterialDeriver tazsf(byte[] peerPublicKey)
		{
			rlfkb();
			return uhulj(peerPublicKey);
		}

		public byte[] mtujr(byte[] peerPublicKey)
		{
			rlfkb();
			return ftglv(peerPublicKey);
		}

		protected override byte[] cwron(byte[] peerPublicValue)
		{
			var blob = flhpk.rpxjw(olqpf.tvfxu.cztwx);
			bool isEcdhSha2Name = olqpf.tvfxu.ubcar == "ecdh-sha2-curve25519";
			var curve = olqpf.ffyly.aqgqw;
			return flhpk.eeqel(peerPublicValue, blob, curve.ffkcn, isEcdhSha2Name);
		}
	}
}
