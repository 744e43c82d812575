using System.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Elliptic-curve Diffie-Hellman. When the OS provider will not export the shared secret,
	/// hashing is done through a proxy deriver, and the secret's encoding may need a second try.
	/// </summary>
	internal class SshEllipticCurveDiffieHellmanNegotiation : SshNegotiation
	{
		private readonly string _curve;
		private readonly HashingAlgorithmId _hashAlgorithm;
		private readonly int _keySize;

		public SshEllipticCurveDiffieHellmanNegotiation(string hostKeyAlgorithm, string curve, HashingAlgorithmId hashAlgorithm, int keySize)
			: base(hostKeyAlgorithm)
		{
			_curve = curve;
			_hashAlgorithm = hashAlgorithm;
			_keySize = keySize;
		}

		public override void Negotiate(SshSession session, byte[] V_C, byte[] V_S, byte[] I_C, byte[] I_S, out SshKeyMaterialDeriver deriver, out byte[] H, out SshPublicKey serverKey)
		{
			// log
			session.Log(LogLevel.Info, "Negotiating key.");

			var algorithm = new AsymmetricKeyAlgorithm();
			algorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDiffieHellman, _curve, 0);
			// Unlike the classic exchange, the raw public key is both sent and hashed without
			// Format.
			var Q_C = algorithm.GetRawPublicKey();

			// send message
			var init = new TransportKexEcdhInit(Q_C);
			session.SendPacket(init, true);

			// receive reply
			var p = session.ReceivePacket(SshLayer.Transport);
			var reply = new TransportKexEcdhReply(p, 0, p.Length, EncodingTools.ASCII);

			// load parameters
			var K_S = reply.GetKey();
			var Q_S = reply.GetPublicKey();
			var signature = reply.GetRawSignature();

			// key exchange
			var secret = algorithm.TryGetSharedSecret(Q_S);
			// Null means the provider keeps the secret inside and derives from it on request.
			if (secret == null)
			{
				// if the shared secret is not exportable, key derivation is delegated to the deriver
				var inner = algorithm.GetKeyMaterialDeriver(Q_S);
				// The proxy now owns the algorithm and disposes it. Clearing the local keeps this
				// method from releasing it.
				deriver = new SshKeyMaterialDeriverProxy(inner, algorithm, _hashAlgorithm);

				// prevent disposal
				algorithm = null;
			}
			else
			{
				// as shared secret is publicly exported, proceed with its canonical derivation
				var K = ByteArrayHelper.NormalizePositiveBigInt(secret);
				// Normalized to a positive big integer so its bytes match the form the server
				// hashes.
				deriver = new SshKeyMaterialDeriverRaw(_hashAlgorithm, K);

				// no need to delegate deriving, so just dispose algorithm
				algorithm.Dispose();
			}

			// log
			LogValidating(session);

			// compile H
			var buffer = new MemoryStream();
			// Same field order as the server signs. Any change breaks signature validation.
			SshNegotiation.WriteBlock(buffer, V_C);
			SshNegotiation.WriteBlock(buffer, V_S);
			SshNegotiation.WriteBlock(buffer, I_C);
			SshNegotiation.WriteBlock(buffer, I_S);
			SshNegotiation.WriteBlock(buffer, K_S);
			SshNegotiation.WriteBlock(buffer, Q_C);
			SshNegotiation.WriteBlock(buffer, Q_S);

			// match signature
			var secretProxy = deriver as SshKeyMaterialDeriverProxy;
			if (secretProxy != null)
			{
				session.Log(LogLevel.Info, "Using MS CNG key material deriver.");

				// try with mode (pad=1) first to address a Microsoft bug:
				// https://connect.microsoft.com/VisualStudio/feedback/details/775851/bcryptderivekey-does-not-pad-syour-secret-unlike-the-documentation
				var length = (_keySize + 7) / 8;
				// The first attempt adds one leading zero byte to the secret and counts it in the
				// length. If the signature does not match, the unpadded form is retried.
				secretProxy.SetLength(length, -1);
				H = deriver.GetHash(buffer.ToArray(), null);

				// validate that host key is good
				var innerExceprion = Validate(K_S, H, signature, out serverKey);
				// On success, H and serverKey come from the padded attempt.
				if (innerExceprion == null) return;

				// fallback to standard (pad=0)
				secretProxy.SetLength(length, 0);
			}

			// Runs once on the raw path, or as the unpadded retry for the proxy, overwriting H and
			// serverKey.
			H = deriver.GetHash(buffer.ToArray(), null);

			// validate that host key is good
			var exception = Validate(K_S, H, signature, out serverKey);

			// check
			if (exception != null)
			{
				// specific logging
				if (secretProxy != null)
				{
					session.Log(LogLevel.Warn, "Signature validation failed, possibly due to unsuitable key material deriver.");
					// Tags the failure so callers can tell it came from the provider derivation
					// path.
					exception.Cause = "MicrosoftKeyDeriver"; // internal
				}

				// re-throw
				throw exception;
			}
		}
	}
}
