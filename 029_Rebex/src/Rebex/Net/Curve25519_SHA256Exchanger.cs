/*
 * Performs the client side of an elliptic-curve Diffie-Hellman SSH key exchange on a given curve.
 * It produces the shared secret, the exchange hash H and the host-key signature algorithm. When
 * the raw shared secret cannot be read, it uses a deferred secret and tries both of its padding
 * settings against the server's signature before failing.
 */
using System.IO;

using Rebex.Security.Cryptography;

namespace Rebex.Net
{
#pragma warning disable

	internal class Curve25519_SHA256Exchanger : SftpKexAlgorithmBase
	{
		private readonly string curve;
		private readonly HashingAlgorithmId id;
		/// <summary>
		/// Curve size in bits, used only to size the padded shared secret of a deferred secret.
		/// </summary>
		private readonly int keySize;

		public Curve25519_SHA256Exchanger(string hostKeyAlgorithm, string curve, HashingAlgorithmId hashAlgorithm, int keySize)
			: base(hostKeyAlgorithm)
		{
			this.curve = curve;
			this.id = hashAlgorithm;
			this.keySize = keySize;
		}

		public override void ComputeKeys(
			SftpDevice session,
			byte[] clientVersion,
			byte[] serverVersion,
			byte[] clientKexInit,
			byte[] serverKexInit,
			out KeyExchangeSecret secret,
			out byte[] H,
			out ExchangeHashAlgorithm hashAlg)
		{
			session.Trace(TraceLevel.Frame, "sending SSH_MSG_KEXDH_INIT");
			byte[] clientPublicKey, serverPublicKey, serverHostKey, signature;

			var ecdh = new KeyAgreement();
			ecdh.Generate(AsymmetricKeyAlgorithmId.ECDH, curve, 0);
			clientPublicKey = ecdh.GetPublicKey();
			session.SendMessage(new SftpKEX_ECDH_INIT_Message(clientPublicKey), true);

			// get reply
			byte[] response = session.ReceiveMessage(SshMessageGroup.KeyExchange);
			var kexdhReply = new SftpKEX_ECDH_REPLY_Message(response, 0, response.Length, SshEncoding.Default);
			serverHostKey = kexdhReply.GetHostKey();
			serverPublicKey = kexdhReply.GetServerPublicKey();
			signature = kexdhReply.GetSignature();

			// A null result means the secret stays inside the agreement, so the deferred secret
			// takes ownership of ecdh; this is why only the raw branch disposes it.
			byte[] rawSecret = ecdh.TryGetSharedSecret(serverPublicKey);
			if (rawSecret == null)
			{
				AgreementResult agreement = ecdh.DeriveSecret(serverPublicKey);
				secret = new DeferredSharedSecret(agreement, ecdh, id);
			}
			else
			{
				byte[] k = SshMpint.FromUnsigned(rawSecret);
				secret = new SharedSecret(id, k);
				ecdh.Dispose();
			}

			OnServerReplyReceived(session);

			// compute hash
			MemoryStream sigH = new MemoryStream();
			SftpKexAlgorithmBase.WriteString(sigH, clientVersion);
			SftpKexAlgorithmBase.WriteString(sigH, serverVersion);
			SftpKexAlgorithmBase.WriteString(sigH, clientKexInit);
			SftpKexAlgorithmBase.WriteString(sigH, serverKexInit);
			SftpKexAlgorithmBase.WriteString(sigH, serverHostKey);
			SftpKexAlgorithmBase.WriteString(sigH, clientPublicKey);
			SftpKexAlgorithmBase.WriteString(sigH, serverPublicKey);

			// Verify exchange hash signature
			var deferred = secret as DeferredSharedSecret;
			if (deferred != null)
			{
				session.Trace(TraceLevel.Frame, "verifying signature using padded shared secret");
				// This is the number of bytes needed for keySize bits, rounded up: 255 bits gives
				// (255+7)/8 = 32.
				int length = (keySize + 7) / 8;
				deferred.SetPadding(length, -1);
				H = secret.ComputeHash(sigH.ToArray(), null);
				if (VerifySignature(serverHostKey, H, signature, out hashAlg) == null)
				{
					return;
				}
				// The first padding setting failed, so the hash below is recomputed with the other
				// setting.
				deferred.SetPadding(length, 0);
			}

			H = secret.ComputeHash(sigH.ToArray(), null);
			KeyExchangeException verificationException = VerifySignature(serverHostKey, H, signature, out hashAlg);
			if (verificationException == null)
			{
				return;
			}

			// Only a deferred secret gets the hint, because only then were two encodings tried.
			if (deferred != null)
			{
				session.Trace(TraceLevel.Info, "signature verification failed with both shared secret encodings");
				verificationException.Hint = "The server may encode the shared secret incorrectly.";
			}

			throw verificationException;
		}
	}

#pragma warning restore
}
