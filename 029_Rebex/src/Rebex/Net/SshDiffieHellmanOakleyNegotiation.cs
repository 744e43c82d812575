/*
 * Runs the client side of a Diffie-Hellman key exchange over a fixed Oakley group chosen by
 * number. It imports the group parameters and sends its public value in a DH init packet. From the
 * reply it reads the server's host key, public value and signature, and it turns the shared secret
 * into a raw key-material deriver. It then hashes the versions, KEXINIT payloads, host key and
 * both public values into the exchange hash H. The base class checks the host key signature
 * against H, and any exception it returns is thrown.
 */
using System.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal class SshDiffieHellmanOakleyNegotiation : SshNegotiation
	{
		private readonly int _group;
		private readonly HashingAlgorithmId _hashAlgId;

		public SshDiffieHellmanOakleyNegotiation(int group, string hostKeyAlgorithm, HashingAlgorithmId hashAlgId) : base(hostKeyAlgorithm)
		{
			_group = group;
			_hashAlgId = hashAlgId;
		}

		public override void Negotiate(SshSession session, byte[] V_C, byte[] V_S, byte[] I_C, byte[] I_S, out SshKeyMaterialDeriver deriver, out byte[] H, out SshPublicKey serverKey)
		{
			// log
			session.Log(LogLevel.Info, "Negotiating key.");

			// load parameters
			byte[] signature;
			byte[] K_S;
			byte[] Q_C;
			byte[] Q_S;
			// The using block disposes the algorithm once the secret has been computed. Only the
			// formatted secret K survives it, held by the deriver.
			using (var algorithm = new AsymmetricKeyAlgorithm())
			{
				var parameters = AsymmetricKeyAlgorithm.GetOakleyGroupParameters(_group);
				algorithm.ImportKey(parameters);

				// log key size
				var minSize = session.Parameters.MinimumDiffieHellmanKeySize;
				var actualSize = algorithm.KeySize;
				session.Log(LogLevel.Info, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", actualSize, minSize);

				// create and send packet
				Q_C = SshNegotiation.Format(algorithm.GetRawPublicKey());
				var dhInitPacket = new TransportKexDhInit(Q_C);
				session.SendPacket(dhInitPacket, true);

				// receive packet
				var p = session.ReceivePacket(SshLayer.Transport);
				var m = new TransportKexDhReply(p, 0, p.Length, EncodingTools.ASCII);

				// read parameters
				signature = m.GetRawSignature();
				K_S = m.GetKey();
				Q_S = m.GetF(); // pub key

				// compute secret value
				var K = SshNegotiation.Format(algorithm.GetSharedSecret(Q_S));

				// deriver
				deriver = new SshKeyMaterialDeriverRaw(_hashAlgId, K);
			}

			// log
			LogValidating(session);

			// compile H
			var buffer = new MemoryStream();
			// The order of these blocks defines H. It has to match the order the server hashed, or
			// signature validation fails even with a correct secret.
			SshNegotiation.WriteBlock(buffer, V_C);
			SshNegotiation.WriteBlock(buffer, V_S);
			SshNegotiation.WriteBlock(buffer, I_C);
			SshNegotiation.WriteBlock(buffer, I_S);
			SshNegotiation.WriteBlock(buffer, K_S);
			SshNegotiation.WriteBlock(buffer, Q_C);
			SshNegotiation.WriteBlock(buffer, Q_S);

			// match signature
			H = deriver.GetHash(buffer.ToArray(), null);

			// validate that host key is good
			var exception = Validate(K_S, H, signature, out serverKey);

			// check
			if (exception != null)
				throw exception;
		}
	}
}
