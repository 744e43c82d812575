/*
 * Runs one elliptic-curve Diffie-Hellman key exchange. It creates a key pair on the named curve,
 * sends its public value, and reads the server's host key, public value and signature. It then
 * builds a key deriver and hashes the two version strings, both KEXINIT payloads, the host key and
 * both public values into the exchange hash. The server's signature over that hash must verify, or
 * an error is thrown.
 */
using System;
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace rtuin
{
	/// <summary>
	/// Elliptic Curve Diffie-Hellman key exchange.
	/// </summary>
	internal class uvzjz : ixwja
	{
		private readonly string curveName;
		private readonly HashingAlgorithmId hashId;
		private readonly int keySizeBits;

		public uvzjz(string hostKeyAlgorithm, string curve, HashingAlgorithmId hashAlgorithm, int keySize) : base(hostKeyAlgorithm)
		{
			curveName = curve;
			hashId = hashAlgorithm;
			keySizeBits = keySize;
		}

		public override void pkjwb(SshSession session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit, out zvzxw keyDeriver, out byte[] exchangeHash, out SshPublicKey serverKey)
		{
			session.lvvfe(LogLevel.Debug, "Negotiating key.");

			// create public key
			var algorithm = new AsymmetricKeyAlgorithm();
			algorithm.lhbya(AsymmetricKeyAlgorithmId.ECDiffieHellman, curveName, 0);
			var clientPublic = algorithm.aoivn();
			var request = new wxzhr(clientPublic);
			session.uwdnn(request, true);

			// get remote key
			var response = session.rrrwo(cbxcd.fybfm);
			var reply = new zoelu(response, 0, response.Length, EncodingTools.ASCII);
			var hostKey = reply.vbasa();
			var serverPublic = reply.zigyy();
			var signature = reply.sltuj();

			// A null secret switches to a deriver built from the algorithm itself. The algorithm
			// is then handed to that deriver and not disposed here, while the other branch
			// disposes it once the secret is encoded.
			var sharedSecret = algorithm.ztyfa(serverPublic);
			if (sharedSecret == null)
			{
				var deriver = algorithm.GetKeyMaterialDeriver(serverPublic);
				keyDeriver = new balmo(deriver, algorithm, hashId);
				algorithm = null;
			}
			else
			{
				// get shared secret manually
				var encodedSecret = cwdtm.vwfvt(sharedSecret);
				keyDeriver = new xpjup(hashId, encodedSecret);
				((IDisposable)algorithm).Dispose();
			}

			// now it's time to exchange hash
			dhrik(session);

			// calculate hash
			var stream = new MemoryStream();
			ixwja.accst(stream, clientVersion);
			ixwja.accst(stream, serverVersion);
			ixwja.accst(stream, clientKexInit);
			ixwja.accst(stream, serverKexInit);
			ixwja.accst(stream, hostKey);
			ixwja.accst(stream, clientPublic);
			ixwja.accst(stream, serverPublic);

			var cngDeriver = keyDeriver as balmo;
			if (cngDeriver != null)
			{
				session.lvvfe(LogLevel.Debug, "Using MS CNG key material deriver.");
				// Rounds bits up to whole bytes, e.g. 521 bits gives (521 + 7) / 8 = 66, and 256
				// gives 32.
				var keyLength = (keySizeBits + 7) / 8;
				cngDeriver.cejkc(keyLength, -1);

				exchangeHash = keyDeriver.awcdr(stream.ToArray(), null);

				// The first attempt passes -1 as the second argument of cejkc. If the signature
				// verifies, the method returns; otherwise it retries with 0 before the final
				// check.
				if (xuurx(hostKey, exchangeHash, signature, out serverKey) == null)
					return;

				// try again
				cngDeriver.cejkc(keyLength, 0);
			}

			// Reached either without the CNG deriver or after the retry with 0, so the hash is
			// computed again from the same stream bytes.
			exchangeHash = keyDeriver.awcdr(stream.ToArray(), null);
			var error = xuurx(hostKey, exchangeHash, signature, out serverKey);
			if (error == null)
				return;
			if (cngDeriver != null)
			{
				session.lvvfe(LogLevel.Info, "Signature validation failed, possibly due to unsuitable key material deriver.");

				// Only on the CNG path is the error tagged with the deriver name before it is
				// thrown.
				error.rydag = "MicrosoftKeyDeriver";
			}

			throw error;
		}
	}
}
