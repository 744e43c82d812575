/*
 * Performs a one-packet elliptic-curve Diffie-Hellman exchange on the server: woapy reads the
 * client's public point, creates a fresh key pair on curveName, derives the shared secret, hashes
 * the session values and signs the hash with the host key before replying. It returns false
 * because no further packets are expected. qiqqa must have been called first, since the hash reads
 * the stored versions, key-exchange payloads and hashing algorithm.
 */
using System;
using Rebex.Security.Cryptography;

namespace wvwnv
{
	class piqkj : dubqh
	{
		private readonly vdzpr groups;
		protected readonly fkdhg hhvnu;
		protected readonly ipvwt tsnmr;
		private readonly string curveName;
		private readonly int keySize;
		private Byte[] sharedSecret;
		private Byte[] exchangeHash;

		public override byte[] vhggx
		{
			get
			{
				return sharedSecret;
			}
		}
		public override byte[] qezfz
		{
			get
			{
				return exchangeHash;
			}
		}

		public piqkj(fkdhg session, vdzpr groups, ipvwt signer, string curveName, int keySize)
		{
			hhvnu = session;
			this.groups = groups;
			tsnmr = signer;
			this.curveName = curveName;
			this.keySize = keySize;
		}

		public override bool woapy(ggrgr packetType, eqbcw packet)
		{
			var initPacket = new sdjno(packet);
			byte[] clientPublicKey;
			byte[] serverPublicKey;
			ycyxc(initPacket, out clientPublicKey, out serverPublicKey);
			byte[] hostKey = tsnmr.GetPublicKey();
			// ycyxc must run first, because yptjv reads the sharedSecret it sets.
			yptjv(hostKey, clientPublicKey, serverPublicKey);
			byte[] signature = tsnmr.CreateSignature(qezfz);
			var reply = new dlnkk(hostKey, serverPublicKey, signature);
			hhvnu.kbylr(reply, null);
			return false;
		}

		protected void ycyxc(sdjno initPacket, out byte[] clientPublicKey, out byte[] serverPublicKey)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				asymmetricKeyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveName);
				clientPublicKey = initPacket.uzjzh();
				serverPublicKey = asymmetricKeyAlgorithm.ydqnx();
				sharedSecret = asymmetricKeyAlgorithm.oocxu(clientPublicKey);
			}
		}

		protected void yptjv(byte[] hostKey, byte[] clientPublicKey, byte[] serverPublicKey)
		{
			var writer = new eqbcw();
			writer.bnmub(bsrot);
			writer.bnmub(xfwtp);
			writer.bnmub(ehrtc);
			writer.bnmub(kamhd);
			writer.bnmub(hostKey);
			writer.bnmub(clientPublicKey);
			writer.bnmub(serverPublicKey);
			// Only the shared secret is written with mxlas; every other field uses bnmub.
			writer.mxlas(sharedSecret);
			exchangeHash = ofmek.ComputeHash(writer.suabl());
		}
	}
}
