/*
 * Runs the client side of an SSH key exchange in two variants: a finite-field Diffie-Hellman group
 * picked by bit size, and an elliptic-curve exchange picked by curve name. Each variant sends its
 * public value, reads the server's reply and builds a key material deriver from the shared secret.
 * That deriver then hashes the identification strings, both KEX_INIT payloads, the host key blob
 * and both public values into the exchange hash. The server's signature over that hash decides
 * whether the exchange succeeds and yields the host key.
 */
using System.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex
{
	internal class NullHashingAlgorithmRunner : StaticKeyExchangeAlgorithmRunner
	{
		private readonly int m_groupSize;
		private readonly HashingAlgorithmId m_identifierHashId;

		#region Ctors

		/// <summary>
		/// groupSize selects the named Diffie-Hellman parameters; identifierHashId is the hash used
		/// for both the exchange hash and later key material.
		/// </summary>
		public NullHashingAlgorithmRunner(int groupSize, string name, HashingAlgorithmId identifierHashId)
			: base(name)
		{
			m_groupSize = groupSize;
			m_identifierHashId = identifierHashId;
		}

		#endregion

		#region Overrides

		public override void Start(SshSession session, byte[] remoteIdcString, byte[] localIdcString, byte[] remoteKexInitPayload, byte[] localKexInitPayload, out SshKeyMaterialDeriver keyMaterialDeriver, out byte[] exchangeHash, out SshPublicKey hostKey
			)
		{
			session.PrintDebug(LogLevel.Info, "Negotiating key.");

			byte[] signature, hostKeyBlob;
			byte[] clientExchangeValue;
			byte[] serverPublicKeyValue;
			using (var localKey = new AsymmetricKeyAlgorithm())
			{
				DiffieHellmanParameters groupParameters = AsymmetricKeyAlgorithm.GetNamedDiffieHellmanParameters(m_groupSize);
				localKey.ImportKey(groupParameters);
				session.PrintDebug(LogLevel.Info, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", localKey.KeySize, session.Parameters.MinimumDiffieHellmanKeySize);

				// The padded value is both sent and written into the exchange hash, so both must
				// use the same bytes.
				clientExchangeValue = PadKeyValue(localKey.GetPublicValue());
				var kexInit = new KexDhInitSshPacket(clientExchangeValue);
				session.SendPacket(kexInit, true);

				byte[] serverKex = session.ReceivePacket(SshMessageType.KexDhReply);
				var kex = new KexDhReplyReader(serverKex, 0, serverKex.Length, EncodingTools.ASCII);
				signature = kex.GetSignature();
				hostKeyBlob = kex.GetHostKeyBlob();
				serverPublicKeyValue = kex.GetServerValue();

				// The deriver keeps the padded secret bytes, so disposing localKey when the using
				// block ends does not affect later derivation.
				byte[] sharedSecret = PadKeyValue(localKey.DeriveSharedSecret(serverPublicKeyValue));
				keyMaterialDeriver = new HashKeyMatertialDeriver(m_identifierHashId, sharedSecret);
			}

			CalculateExchangeHash(session);

			// Field order is part of the hashed input; reordering or omitting any field changes
			// the hash and the signature check fails.
			var exchangeHashBuffer = new MemoryStream();
			WriteString(exchangeHashBuffer, remoteIdcString);
			WriteString(exchangeHashBuffer, localIdcString);
			WriteString(exchangeHashBuffer, remoteKexInitPayload);
			WriteString(exchangeHashBuffer, localKexInitPayload);
			WriteString(exchangeHashBuffer, hostKeyBlob);
			WriteString(exchangeHashBuffer, clientExchangeValue);
			WriteString(exchangeHashBuffer, serverPublicKeyValue);
			// With a null append, the hash input is this buffer followed by the 4-byte big-endian
			// secret length and the secret itself.
			exchangeHash = keyMaterialDeriver.DeriveKeyMaterial(exchangeHashBuffer.ToArray(), null);
			// hostKey is set through the out parameter even when an exception is returned.
			var mismatchException = FindHostKeyMatchingExceptionOrNull(hostKeyBlob, exchangeHash, signature, out hostKey);
			if (mismatchException != null)
			{
				throw mismatchException;
			}
		}

		#endregion
	}

	internal class NullRing : StaticKeyExchangeAlgorithmRunner
	{
		private readonly string m_curveName;
		private readonly HashingAlgorithmId m_hashingAlgorithmId;
		private readonly int m_keySize;

		#region Ctors

		public NullRing(string name, string curveName, HashingAlgorithmId hashingAlgorithmId, int keySize)
			: base(name)
		{
			m_curveName = curveName;
			m_hashingAlgorithmId = hashingAlgorithmId;
			m_keySize = keySize;
		}

		#endregion

		#region Overrides of KeyExchangeAlgorithmRunner

		/// <summary>
		/// Applies the key exchange algorithm.
		/// </summary>
		/// <param name="session">The session for key exchange.</param>
		/// <param name="remoteIdcString">IDC string of the remote endpoint without end of line characters.</param>
		/// <param name="localIdcString">IDC string of this endpoint without end of line characters.</param>
		/// <param name="remoteKexInitPayload">KEX_INIT payload from the remote endpoint.</param>
		/// <param name="localKexInitPayload">KEX_INIT payload from this endpoint.</param>
		/// <param name="keyMaterialDeriver">Key material deriver.</param>
		/// <param name="exchangeHash">Key exchange hash.</param>
		/// <param name="hostKey">Host public key.</param>
		public override void Start(SshSession session, byte[] remoteIdcString, byte[] localIdcString, byte[] remoteKexInitPayload, byte[] localKexInitPayload,
			out SshKeyMaterialDeriver keyMaterialDeriver, out byte[] exchangeHash, out SshPublicKey hostKey
		)
		{
			session.PrintDebug(LogLevel.Info, "Negotiating key.");

			byte[] serverKex, signature, hostKeyBlob, serverPublicKeyValue, clientExchangeValue;

			var localKey = new AsymmetricKeyAlgorithm();
			// The key is generated on the named curve; the size argument is 0.
			localKey.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, m_curveName, 0);

			clientExchangeValue = localKey.GetPublicValue();
			var kexInit = new KexEcdhInitSshPacket(clientExchangeValue);
			session.SendPacket(kexInit, true);

			serverKex = session.ReceivePacket(SshMessageType.KexDhReply);
			var kex = new KexEcdhReplyReader(serverKex, 0, serverKex.Length, EncodingTools.ASCII);
			hostKeyBlob = kex.GetHostKeyBlob();
			serverPublicKeyValue = kex.GetServerValue();
			signature = kex.GetSignature();

			byte[] sharedSecretRaw = localKey.GetSharedSecret(serverPublicKeyValue);
			// A null raw secret means the key cannot export it. Derivation then goes through the
			// key's own deriver, and the BCrypt deriver takes ownership of localKey and disposes
			// it, so localKey is disposed here only in the other branch.
			if (sharedSecretRaw == null)
			{
				KeyMaterialDeriver keyDeriver = localKey.GetKeyMaterialDeriver(serverPublicKeyValue);
				keyMaterialDeriver = new BCryptKeyMaterialDeriver(keyDeriver, localKey, m_hashingAlgorithmId);
			}
			else
			{
				byte[] sharedSecret = SshTools.EncodeSharedSecret(sharedSecretRaw);
				keyMaterialDeriver = new HashKeyMatertialDeriver(m_hashingAlgorithmId, sharedSecret);
				localKey.Dispose();
			}

			CalculateExchangeHash(session);

			var exchangeHashBuffer = new MemoryStream();
			WriteString(exchangeHashBuffer, remoteIdcString);
			WriteString(exchangeHashBuffer, localIdcString);
			WriteString(exchangeHashBuffer, remoteKexInitPayload);
			WriteString(exchangeHashBuffer, localKexInitPayload);
			WriteString(exchangeHashBuffer, hostKeyBlob);
			WriteString(exchangeHashBuffer, clientExchangeValue);
			WriteString(exchangeHashBuffer, serverPublicKeyValue);

			var keyMaterialHashDecoder = keyMaterialDeriver as BCryptKeyMaterialDeriver;
			if (keyMaterialHashDecoder != null)
			{
				session.PrintDebug(LogLevel.Info, "Using MS CNG key material deriver.");
				// The secret length in bytes is rounded up, for example 256 bits gives 32 and 521
				// gives 66.
				var zeroPaddingSize = (m_keySize + 7) / 8;

				// The raw secret is not available here, so it is unknown whether its encoding
				// carries a leading zero byte. The first try assumes it does: for 32, the prefix
				// becomes 00 00 00 21 00, a length of 33 followed by one zero byte.
				keyMaterialHashDecoder.AdjustHashSize(zeroPaddingSize, -1);
				exchangeHash = keyMaterialDeriver.DeriveKeyMaterial(exchangeHashBuffer.ToArray(), null);
				if (FindHostKeyMatchingExceptionOrNull(hostKeyBlob, exchangeHash, signature, out hostKey) == null)
				{
					return;
				}
				// The second try assumes no leading zero: the prefix becomes 00 00 00 20, a length
				// of 32, and the hash is recomputed below.
				keyMaterialHashDecoder.AdjustHashSize(zeroPaddingSize, 0);
			}

			exchangeHash = keyMaterialDeriver.DeriveKeyMaterial(exchangeHashBuffer.ToArray(), null);
			var mismatchException = FindHostKeyMatchingExceptionOrNull(hostKeyBlob, exchangeHash, signature, out hostKey);
			if (mismatchException == null)
				return;

			if (keyMaterialHashDecoder != null)
			{
				session.PrintDebug(LogLevel.Warning, "Signature validation failed, possibly due to unsuitable key material deriver.");
				// This marker value tells the caller that the failure may come from the CNG
				// derivation path rather than from the host key.
				mismatchException.HostNameForPublicKeyValidation = "MicrosoftKeyDeriver";
			}
			throw mismatchException;
		}
		#endregion
	}
}
