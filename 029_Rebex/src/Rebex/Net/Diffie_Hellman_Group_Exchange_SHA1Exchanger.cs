/*
 * Performs the client side of SSH Diffie-Hellman group exchange. It asks the server for a group,
 * checks the offered prime against the configured minimum size, sends its public value e and
 * derives the shared secret from the server's f. The exchange hash covers the requested sizes, the
 * group and both public values, and the server's host-key signature over it must verify or the
 * exception is thrown. Whether the old single-size request is used decides both the message sent
 * and which sizes enter the hash.
 */
using Rebex.Security.Cryptography;
using System;
using System.IO;

namespace Rebex.Net
{
#pragma warning disable

	internal class Diffie_Hellman_Group_Exchange_SHA1Exchanger : SftpKexAlgorithmBase
	{
		private readonly HashingAlgorithmId id;

		public Diffie_Hellman_Group_Exchange_SHA1Exchanger(string hostKeyAlgorithm, HashingAlgorithmId hashAlgId)
			: base(hostKeyAlgorithm)
		{
			this.id = hashAlgId;
		}

		public override void ComputeKeys(SftpDevice device, byte[] V_C, byte[] V_S, byte[] I_C, byte[] I_S, out KeyExchangeSecret secret, out byte[] H, out ExchangeHashAlgorithm hashAlg)
		{
			bool oldRequest = device.Preferences.UseOldGroupExchangeRequest(device.ServerVersion, device.ServerImplementation);
			int minimumKeySize = device.Preferences.MinimumKeySize;

			// request
			int min, n, max;
			// The old request carries only one size, so min and max are set here but never sent or
			// hashed.
			if (oldRequest)
			{
				device.Trace(TraceLevel.Frame, "sending SSH_MSG_KEX_DH_GEX_REQUEST_OLD");
				min = minimumKeySize;
				n = minimumKeySize;
				max = minimumKeySize;
				device.SendMessage(new SftpDH_GEX_REQUEST_OLD_Message(n), true);
			}
			else
			{
				device.Trace(TraceLevel.Frame, "sending SSH_MSG_KEX_DH_GEX_REQUEST");
				min = minimumKeySize;
				// A minimum of 1024 requests 1024/2048/4096 bits and a minimum of 3072 requests
				// 3072/3072/4096. A minimum above 4096 collapses all three values to that minimum.
				n = Math.Max(2048, minimumKeySize);
				max = Math.Max(4096, minimumKeySize);
				device.SendMessage(new SftpDH_GEX_REQUEST_Message(min, n, max), true);
			}

			byte[] msg = device.ReceiveMessage(SshMessageGroup.KeyExchange);
			var gex_group = new SftpDH_GEX_GROUP_Message(msg, 0, msg.Length, SshEncoding.Default);
			device.Trace(TraceLevel.Frame, "sending SSH_MSG_KEXDH_INIT");
			byte[] p = gex_group.GetPrime();
			byte[] g = gex_group.GetGenerator();

			// send init
			byte[] e, f, hostKey, signature;
			using (var dh = new KeyAgreement())
			{
				DiffieHellmanParameters dhp = default(DiffieHellmanParameters);
				dhp.G = g;
				dhp.P = p;
				dh.ImportParameters(dhp);
				int keySize = dh.KeySize;
				device.Trace(TraceLevel.Frame, "SSH_MSG_KEX_DH_GEX_GROUP received, group size is {0} bits, minimum is {1} bits", keySize, minimumKeySize);
				// Rejects a group smaller than the configured minimum before the client's public
				// value is sent.
				if (keySize < minimumKeySize)
				{
					throw new KeyExchangeException(KeyExchangeFailure.ProtocolError, "Group offered by the server is too small.");
				}

				e = SftpKexAlgorithmBase.ToMpint(dh.GetPublicKey());
				device.SendMessage(new SftpDH_GEX_INIT_Message(e), true);

				// get reply
				msg = device.ReceiveMessage(SshMessageGroup.KeyExchange);
				var reply = new SftpDH_GEX_REPLY_Message(msg, 0, msg.Length, SshEncoding.Default);
				signature = reply.GetSignature();
				hostKey = reply.GetHostKey();
				f = reply.GetF();

				// process reply
				byte[] k = SftpKexAlgorithmBase.ToMpint(dh.GetSharedSecret(f));
				// The key agreement is disposed at the end of this block, so the secret must be
				// extracted here.
				secret = new SharedSecret(id, k);
			}

			OnServerReplyReceived(device);

			MemoryStream sigH = new MemoryStream();
			SftpKexAlgorithmBase.WriteString(sigH, V_C);
			SftpKexAlgorithmBase.WriteString(sigH, V_S);
			SftpKexAlgorithmBase.WriteString(sigH, I_C);
			SftpKexAlgorithmBase.WriteString(sigH, I_S);
			SftpKexAlgorithmBase.WriteString(sigH, hostKey);
			// Min and max are hashed only for the new request, matching what was sent.
			if (!oldRequest)
			{
				SftpKexAlgorithmBase.WriteInt32(sigH, min);
			}
			SftpKexAlgorithmBase.WriteInt32(sigH, n);
			if (!oldRequest)
			{
				SftpKexAlgorithmBase.WriteInt32(sigH, max);
			}
			SftpKexAlgorithmBase.WriteString(sigH, p);
			SftpKexAlgorithmBase.WriteString(sigH, g);
			SftpKexAlgorithmBase.WriteString(sigH, e);
			SftpKexAlgorithmBase.WriteString(sigH, f);
			H = secret.ComputeHash(sigH.ToArray(), null);

			KeyExchangeException verificationException = VerifySignature(hostKey, H, signature, out hashAlg);
			if (verificationException == null)
				return;
			throw verificationException;
		}
	}

}
#pragma warning restore
