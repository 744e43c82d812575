/*
 * Runs the client side of a Diffie-Hellman key exchange over a predefined group chosen by number.
 * It sends its public value, derives the shared secret from the server's reply, builds the
 * exchange hash, and throws if the server's host-key signature over that hash does not verify.
 * Unlike group exchange, no group parameters are exchanged or hashed.
 */
using System.IO;

using Rebex.Security.Cryptography;

namespace Rebex.Net
{
#pragma warning disable

	internal class EcdhExchanger : SftpKexAlgorithmBase
	{
		/// <summary>
		/// Number passed to KeyAgreement.GetGroupParameters to pick the fixed group parameters.
		/// </summary>
		private readonly int groupNr;
		private readonly HashingAlgorithmId id;

		public EcdhExchanger(int group, string hostKeyAlgorithm, HashingAlgorithmId hashAlgId)
			: base(hostKeyAlgorithm)
		{
			this.groupNr = group;
			this.id = hashAlgId;
		}

		public override void ComputeKeys(SftpDevice device, byte[] V_C, byte[] V_S, byte[] I_C, byte[] I_S, out KeyExchangeSecret secret, out byte[] H, out ExchangeHashAlgorithm hashAlg)
		{
			byte[] clientPublicKey, serverPublicKey, serverHostKey, signature;

			// send init
			device.Trace(TraceLevel.Frame, "sending SSH_MSG_KEXDH_INIT");
			using (var dh = new KeyAgreement())
			{
				DiffieHellmanParameters parameters = KeyAgreement.GetGroupParameters(groupNr);
				dh.ImportParameters(parameters);
				int minimumKeySize = device.Preferences.MinimumKeySize;
				int keySize = dh.KeySize;
				device.Trace(TraceLevel.Frame, "using group of {0} bits, minimum is {1} bits", keySize, minimumKeySize);
				clientPublicKey = SftpKexAlgorithmBase.ToMpint(dh.GetPublicKey());
				device.SendMessage(new SftpKEXDH_INIT_Message(clientPublicKey), true);

				// get reply
				byte[] response = device.ReceiveMessage(SshMessageGroup.KeyExchange);
				var kexdhReply = new SftpKEXDH_REPLY_Message(response, 0, response.Length, SshEncoding.Default);
				signature = kexdhReply.GetSignature();
				serverHostKey = kexdhReply.GetHostKey();
				serverPublicKey = kexdhReply.GetF();

				// The secret is encoded as an mpint and read out inside the using block, because
				// the agreement is disposed afterwards.
				byte[] k = SftpKexAlgorithmBase.ToMpint(dh.GetSharedSecret(serverPublicKey));
				secret = new SharedSecret(id, k);
			}

			OnServerReplyReceived(device);

			// Fields are written in the order the server signs them, and changing that order
			// breaks verification.
			MemoryStream sigH = new MemoryStream();
			SftpKexAlgorithmBase.WriteString(sigH, V_C);
			SftpKexAlgorithmBase.WriteString(sigH, V_S);
			SftpKexAlgorithmBase.WriteString(sigH, I_C);
			SftpKexAlgorithmBase.WriteString(sigH, I_S);
			SftpKexAlgorithmBase.WriteString(sigH, serverHostKey);

			SftpKexAlgorithmBase.WriteString(sigH, clientPublicKey);
			SftpKexAlgorithmBase.WriteString(sigH, serverPublicKey);

			H = secret.ComputeHash(sigH.ToArray(), null);

			// signature verification
			var verificationException = VerifySignature(serverHostKey, H, signature, out hashAlg);
			if (verificationException != null)
			{
				throw verificationException;
			}
		}
	}

#pragma warning restore
}
