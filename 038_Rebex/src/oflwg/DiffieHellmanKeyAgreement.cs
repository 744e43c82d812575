/*
 * Diffie-Hellman key agreement, with apfgn converting between DiffieHellmanParameters and byte
 * blobs. bnvbi imports a private key, a public key or only domain parameters, depending on whether
 * X and Y are filled, and lgdjp exports them. cwron builds the peer key blob by taking this key's
 * own parameters and swapping in the peer's Y.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using static oflwg.coxuk;

namespace oflwg
{
	// Manages key derivation based on Diffie-Hellman algorithm
	internal class DiffieHellmanKeyAgreement : ibfhi, jhttc, onyrr,
		nqkre
	{
		public DiffieHellmanKeyAgreement(eagty context)
			: base(context)
		{
		}

		public override bool nweun(qbbum hashAlg)
		{
			return false;
		}

		public byte[] fbdph()
		{
			byte[] publicValue = dfwzm();
			return apfgn.uuars(publicValue);
		}

		public virtual KeyMaterialDeriver tazsf(byte[] peerPublicKey)
		{
			rlfkb();
			return uhulj(peerPublicKey);
		}

		public byte[] mtujr(byte[] peerPublicValue)
		{
			rlfkb();
			byte[] material = ftglv(peerPublicValue);
			// The shared secret from ftglv is passed through mmhdc.walbh before it is returned.
			return mmhdc.walbh(material);
		}

		public void bnvbi(DiffieHellmanParameters parameters)
		{
			// When X and Y are both set, both imports run. When Y is missing, yssgh applies the
			// domain parameters.
			if (parameters.X != null && parameters.X.Length != 0)
			{
				var privKey = apfgn.gyzlb(parameters, true, true);
				yvcrp(privKey);
			}

			if (parameters.Y != null && parameters.Y.Length != 0)
			{
				var pubKey = apfgn.gyzlb(parameters, false, true);
				yvskv(pubKey);
			}
			else
				yssgh(parameters);
		}

		public override void qbuix(PublicKeyInfo publicKey)
		{
			rlfkb();
			// PublicKeyInfo input is never accepted, but rlfkb still runs first.
			throw new NotSupportedException();
		}

		public DiffieHellmanParameters lgdjp(bool includePrivateKey)
		{
			rlfkb();

			// For encryption, return public key params only.
			// For decryption, return all (pub and priv).
			if (!vbulf())
				yssgh(null);

			// Private values are returned only when they are requested and chywm is true;
			// otherwise only public values are returned.
			return (!includePrivateKey) || (!chywm)
				? apfgn.zbgor(dfwzm())
				: apfgn.iqynl(rjasq());
		}

		protected override void xzffc(ktyxc alg, object param)
		{
			// This property doesn't have to be set, if null or other object
			if (param is DiffieHellmanParameters)
			{
				var ps = (DiffieHellmanParameters)param;
				var mbuf = apfgn.gyzlb(ps, false, false);
				// DiffieHellmanParameters are set as the handle's DHParameters property, and any
				// other param object is ignored.
				var error = BCryptSetProperty(alg, "DHParameters", mbuf, mbuf.Length, 0);
				hdneh(error);
			}
		}

		protected override byte[] cwron(byte[] peerPublicValue)
		{
			var clone = dfwzm();
			DiffieHellmanParameters clonePars = apfgn.zbgor(clone);
			clonePars.Y = peerPublicValue;
			return apfgn.gyzlb(clonePars, false, true);
		}
	}
}
