/*
 * Performs the client side of an elliptic-curve Diffie-Hellman exchange on a named curve. It
 * follows the same send, receive and hash sequence as the finite-field exchange, but uses curve
 * points in place of group values.
 */
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;


namespace wvwnv
{
	internal class SshEcdhExchange : hhyle
	{
		private readonly string curveName;
		private readonly HashingAlgorithmId hashAlgorithm;
		private readonly int keySize;

		public SshEcdhExchange(string algId, string name, HashingAlgorithmId hashAlgorithm, int keySize)
			: base(algId)
		{
			this.curveName = name;
			this.hashAlgorithm = hashAlgorithm;
			this.keySize = keySize;
		}

		public override void qmyit(SshSession session, byte[] v_c, byte[] v_s, byte[] i_c, byte[] i_s,
					out SshKeyContext context, out byte[] hash, out SshPublicKey publicKey)
		{
			session.bmdgy(LogLevel.Debug, "Negotiating key.");

			// Perform the key exchange
			byte[] clientPublicKey, clientPublicKeyQ;
			AsymmetricKeyAlgorithm ecdh = new AsymmetricKeyAlgorithm();
			// The curve name given to the constructor selects the key pair generated here.
			ecdh.seuzu((AsymmetricKeyAlgorithmId)6, this.curveName, 0);
			clientPublicKey = ecdh.ydqnx();

			// Send the init packet
			zqpfv packet = new zqpfv(clientPublicKey);
			session.lxhec(packet, true);

			// Receive the reply
			byte[] buffer = session.dhqoe(ffyaq.kpmfg);
			cyaou reply = new cyaou(buffer, 0, buffer.Length, EncodingTools.ASCII);
			byte[] serverPublicKeyAlgorithm = reply.ldzun();
			byte[] serverPublicKeyQ = reply.hkijt();
			clientPublicKeyQ = reply.tpyct();

			byte[] sharedSecret = ecdh.oocxu(serverPublicKeyQ);
			// Unlike the finite-field exchange, the raw secret goes through xchwd.fcsjs before it
			// reaches the key context. That context later hashes it behind a 4-byte length prefix.
			byte[] kHash = xchwd.fcsjs(sharedSecret);
			context = new SshHashKeyContext(hashAlgorithm, kHash);

			ecdh.Dispose();

			// New keys
			opjxj(session);

			// Compute exchange hash
			MemoryStream ms = new MemoryStream();
			dkivg(ms, v_c);
			dkivg(ms, v_s);
			dkivg(ms, i_c);
			dkivg(ms, i_s);
			dkivg(ms, serverPublicKeyAlgorithm);
			dkivg(ms, clientPublicKey);
			dkivg(ms, serverPublicKeyQ);

			byte[] data = ms.ToArray();

			hash = context.ComputeHash(data, null);
			mdbce(serverPublicKeyAlgorithm, hash, clientPublicKeyQ, out publicKey);
		}
	}
}
