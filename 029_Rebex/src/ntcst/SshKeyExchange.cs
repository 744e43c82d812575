/*
 * Runs an elliptic-curve Diffie-Hellman key exchange, optionally combined with a second key named
 * by participantPublicKeyName. StartAsync must run first: it stores the handshake inputs,
 * generates a local ECDH key pair on the named curve and sends its public key. ProcessReplyAsync
 * parses the reply, derives the secret into xymug, builds the exchange hash into ilpzy and passes
 * it to vqdon.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;

namespace ntcst
{
	/// <summary>
	/// Represents Diffie-Hellman exchange.
	/// </summary>
	internal class SshKeyExchange : aiwzh
	{
		private readonly string _selfAlgorithmName;
		private readonly string firstParticipantPublicKeyName;
		private readonly HashingAlgorithmId _hashingAlgorithmId;
		private byte[] _participantPublicKey;
		private byte[] firstParticipantPublicKey;
		private AsymmetricKeyAlgorithm theFirstParticipant;
		private brgbn secondParticipantPublicKey;

		/// <summary>
		/// hash is read only on the second-key path. Without participantPublicKeyName, the default
		/// value is never used.
		/// </summary>
		public SshKeyExchange(mijmn algorithmName, string clientVersion, string serverVersion, string exchangeSelfAlgorithmName, string participantPublicKeyName = null, HashingAlgorithmId hash = default(HashingAlgorithmId)) : base(algorithmName, clientVersion, serverVersion)
		{
			_selfAlgorithmName = exchangeSelfAlgorithmName;
			firstParticipantPublicKeyName = participantPublicKeyName;
			_hashingAlgorithmId = hash;
		}

		public override async Task StartAsync(xiwye session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
		{
			Initialize(session, clientVersion, serverVersion, clientKexInit, serverKexInit);
	
			yuvgf(wktdp.Debug, "Negotiating key using '{0}'.", eulyt);
	
			theFirstParticipant = new AsymmetricKeyAlgorithm();
			theFirstParticipant.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, _selfAlgorithmName, 0);
	
			firstParticipantPublicKey = theFirstParticipant.GetRawPublicKey();
	
			// With a second key, the sent value comes from dwqyv.pihpd with the second key's bytes
			// first and the ECDH key second. ProcessReplyAsync splits the peer's value in that
			// same order.
			if(firstParticipantPublicKeyName != null)
			{
				secondParticipantPublicKey = qwavf.cpmha(firstParticipantPublicKeyName);
				var secondParticipantPublicKeyBytes = secondParticipantPublicKey.kqzfx();
				_participantPublicKey = dwqyv.pihpd(secondParticipantPublicKeyBytes, firstParticipantPublicKey);
			}
			else
			{
				_participantPublicKey = firstParticipantPublicKey;
			}
	
			var msg = new gmhgm(_participantPublicKey);
	
			await wpuvu.gezqh(msg).ConfigureAwait(false);
		}

		public override Task<bool> ProcessReplyAsync(ajuko kind, nbuvr packet)
		{
			byte[] bm = packet.psjvu();
	
			// For example, with btcwq 5 and dybsg 40, the reader starts at offset 4 and covers 36
			// bytes, ending at offset 40.
			int msgType = packet.btcwq - 1;
			int msgLen = packet.dybsg - packet.btcwq + 1;
	
			var dr = new dhxyh(bm, msgType, msgLen, aluus.cmbcc);
	
			var serverPublicKey = dr.zforj();
			var signature = dr.rshdd();
			var serverHostKey = dr.wjuti();
	
			byte[] secondParticipantPublicKeyBytes;
			byte[] encodedParticipantsKeys = null;
			// The peer's trailing bytes, as many as the local ECDH public key, feed the ECDH
			// agreement, and the leading bytes go to pnknr. For example, with a 65-byte local key
			// and 1153 received bytes, the first 1088 go to pnknr and the last 65 to ECDH.
			if(secondParticipantPublicKey != null)
			{
				secondParticipantPublicKeyBytes = new byte[firstParticipantPublicKey.Length];
				var onlyKeyData = new byte[signature.Length - secondParticipantPublicKeyBytes.Length];
				System.Array.Copy(signature, 0, onlyKeyData, 0, onlyKeyData.Length);
				System.Array.Copy(signature, onlyKeyData.Length, secondParticipantPublicKeyBytes, 0, secondParticipantPublicKeyBytes.Length);
				encodedParticipantsKeys = secondParticipantPublicKey.pnknr(onlyKeyData);
			}
			else
			{
				secondParticipantPublicKeyBytes = signature;
			}
	
			var sharedSecret = theFirstParticipant.GetSharedSecret(secondParticipantPublicKeyBytes);
	
			// On the second-key path, the secret is the kaoks digest of the pnknr result combined
			// with the ECDH secret. Otherwise, it comes from the ECDH secret alone.
			if(secondParticipantPublicKey != null)
			{
				xymug = xiwye.kaoks(_hashingAlgorithmId, dwqyv.pihpd(encodedParticipantsKeys, sharedSecret));
			}
			else
			{
				xymug = dwqyv.pihrv(sharedSecret);
			}
	
			rtoix();
	
			// H = hash (V_C || V_S || I_C || I_S || K_S || Q_C || Q_S || K)
			var tmp = new nbuvr();
			// The append order must match the formula above. Any change alters the hash and breaks
			// agreement with the peer.
			tmp.afgpb(clientVersion);
			tmp.afgpb(serverVersion);
			tmp.afgpb(clientKexInit);
			tmp.afgpb(serverKexInit);
			tmp.afgpb(serverPublicKey);
			tmp.afgpb(_participantPublicKey);
			tmp.afgpb(signature);
			tmp.afgpb(xymug);
			ilpzy = session.qgnly(tmp.psjvu(), 0, tmp.dybsg);
	
			vqdon(serverPublicKey, ilpzy, serverHostKey);
	
			return lsvcx.cqllw;
		}

		protected override async ValueTask DisposeAsyncCore()
		{
			// Both key objects are released before the base cleanup. Either may be null if
			// StartAsync never ran or never reached it.
			if(theFirstParticipant != null)
				theFirstParticipant.Dispose();
			if(secondParticipantPublicKey != null)
				secondParticipantPublicKey.Dispose();
	
			await base.DisposeAsyncCore().ConfigureAwait(false);
		}
	}
}
