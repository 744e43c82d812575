/*
 * Runs the client side of a Diffie-Hellman key exchange for one prime size. It sends the client's
 * public value, reads the server's reply and derives the shared secret. It then builds the
 * exchange hash that the session keys come from. The key context created from the secret is
 * returned and is also used to hash the exchange data, so the same secret feeds key derivation
 * later.
 */
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;


namespace wvwnv
{
	internal class SshDiffieHellmanExchange : hhyle
	{
		private readonly int bitLength;
		private readonly HashingAlgorithmId hashAlgorithm;

		public SshDiffieHellmanExchange(int bitLength, string id, HashingAlgorithmId hashAlgorithm)
			: base(id)
		{
			this.bitLength = bitLength;
			this.hashAlgorithm = hashAlgorithm;
		}

		public override void qmyit(SshSession session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit,
					out SshKeyContext context, out byte[] hash, out SshPublicKey publicKey)
		{
			session.bmdgy(LogLevel.Debug, "Negotiating key.");

			byte[] payload;
			byte[] serverPublicKeyAlgorithm;
			byte[] serverPublicKeyBlob;
			byte[] serverPublicKey;

			using (AsymmetricKeyAlgorithm diffieHellman = new AsymmetricKeyAlgorithm())
			{
				// The prime group is chosen only from bitLength; the minimum size from the session
				// parameters is written to the log in this method and used nowhere else.
				DiffieHellmanParameters dhParams = AsymmetricKeyAlgorithm.jgeiy(this.bitLength);
				diffieHellman.ImportKey(dhParams);
				int minSizeRequired = session.Parameters.MinimumDiffieHellmanKeySize;
				int curSize = diffieHellman.KeySize;
				session.woxtw(LogLevel.Debug, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", curSize, minSizeRequired);

				// send init
				payload = ymfes(diffieHellman.ydqnx());
				gyfxw p = new gyfxw(payload);
				session.lxhec(p, true);

				// receive reply
				byte[] buffer = session.dhqoe(ffyaq.kpmfg);
				// The three reply fields are read in this fixed order. Only the third is passed to
				// oocxu to obtain the shared secret; the first two go on to the hash and to mdbce.
				hqirx pkt = new hqirx(buffer, 0, buffer.Length, EncodingTools.ASCII);
				serverPublicKeyAlgorithm = pkt.khwtl();
				serverPublicKeyBlob = pkt.xkcji();
				serverPublicKey = pkt.pyhsb();
				byte[] sharedSecret = ymfes(diffieHellman.oocxu(serverPublicKey));

				context = new SshHashKeyContext(this.hashAlgorithm, sharedSecret);
			}

			// new keys
			opjxj(session);

			// compute exchange hash
			byte[] data;

			// The seven items are written in the order both sides hash them. The shared secret is
			// not in this list: ComputeHash appends it after the data, behind its 4-byte length
			// prefix. Reordering anything here makes the hash differ from the one the server
			// computes.
			using (MemoryStream ms = new MemoryStream())
			{
				dkivg(ms, clientVersion);
				dkivg(ms, serverVersion);
				dkivg(ms, clientKexInit);
				dkivg(ms, serverKexInit);
				dkivg(ms, serverPublicKeyBlob);
				dkivg(ms, payload);
				dkivg(ms, serverPublicKey);

				data = ms.ToArray();
			}

			hash = context.ComputeHash(data, null);
			mdbce(serverPublicKeyBlob, hash, serverPublicKeyAlgorithm, out publicKey);
		}
	}
}
