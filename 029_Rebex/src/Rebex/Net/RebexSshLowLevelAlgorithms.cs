/*
 * Server-side SSH key exchange contexts. KeyExchangeAppliedBase receives the hashing algorithm,
 * the identification strings and the KEXINIT payloads through SetupAsync, which must run before
 * ReceiveAsync because both exchange-hash builders read them. The Diffie-Hellman context handles a
 * fixed group in one packet, or group exchange in two: a request answered with a chosen group,
 * then the client's public value. The ECDH context handles a single init packet, optionally
 * combined with a KEM into a composite secret. Each final step computes the shared secret, hashes
 * the exchange data, signs the hash with the host key and sends the reply.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class DiffieHellmanKeyExchangeAppliedContext : KeyExchangeAppliedBase
	{
		/// <summary>
		/// False for a fixed group, whose parameters come from the group id at construction; true
		/// for group exchange, where step 0 picks them from the client's request.
		/// </summary>
		private readonly bool isExtended;
		private readonly IDiffieHellmanGroupProvider groupProvider;
		protected readonly IInterconnection Interconnection;
		protected readonly IServerHostKey ServerKey;
		/// <summary>
		/// Counts group-exchange packets handled: 0 before the request, 1 once the group has been
		/// sent.
		/// </summary>
		private int step;
		private DiffieHellmanParameters diffieHellmanParameters;
		private byte[] sharedSecret;
		private byte[] exchangeHash;
		/// <summary>
		/// Kept from the group-exchange request because the exchange hash includes its sizes; stays
		/// null for a fixed group.
		/// </summary>
		private SshKexDhGexRequestPacket request;

		public override byte[] SharedSecret
		{
			get { return sharedSecret; }
		}

		public override byte[] ExchangeHash
		{
			get { return exchangeHash; }
		}

		public DiffieHellmanKeyExchangeAppliedContext(IInterconnection interconnection, IDiffieHellmanGroupProvider groupProvider, IServerHostKey serverKey, int groupId)
			: this(interconnection, groupProvider, serverKey)
		{
			this.isExtended = false;
			this.diffieHellmanParameters = KexDiffieHellmanGroupFactory.GetKeyById(groupId);
		}

		/// <summary>
		/// Used directly for group exchange; the fixed-group constructor chains here and then
		/// overrides isExtended.
		/// </summary>
		public DiffieHellmanKeyExchangeAppliedContext(IInterconnection interconnection, IDiffieHellmanGroupProvider groupProvider, IServerHostKey serverKey)
		{
			this.isExtended = true;
			this.Interconnection = interconnection;
			this.groupProvider = groupProvider;
			this.ServerKey = serverKey;
		}

		/// <summary>
		/// Returns true after sending the group, so this context expects a group-exchange init
		/// next. Returns false once the final reply has been sent. An unexpected message type at
		/// either step raises a protocol-error SshException.
		/// </summary>
		public override async Task<bool> ReceiveAsync(SshMessageType messageType, SshPacketBuffer reader)
		{
			if (step == 0 && isExtended)
			{
				SshMessageType replyType;
				switch (messageType)
				{
					case SshMessageType.KexDhInit:
					// Both of these are answered with the old group reply type. The message type
					// is passed to the request parser, and IsOld later decides the hash layout.
					case SshMessageType.KexDhGexRequestOld:
						replyType = SshMessageType.KexDhGexGroupOld;
						break;
					case SshMessageType.KexDhGexRequest:
						replyType = SshMessageType.KexDhGexGroup;
						break;
					default:
						throw new SshException(true, SshDisconnectReason.ProtocolError, "Unexpected packet received.");
				}

				// received kex request
				request = new SshKexDhGexRequestPacket(reader, messageType);

				int[] supportedGroups = groupProvider.GetSupportedGroups();
				int preferredBits = request.PreferredSizeInBits;
				int supportedGroup = 0;

				// Sizes are scanned in the provider's order, keeping the last in-range one and
				// stopping at the first that reaches the preferred size. For example, sizes 1024,
				// 2048 and 4096 with a request of min 1024, preferred 3072 and max 8192 end at
				// 4096. With max 2048, they end at 2048.
				for (int i = 0; i < supportedGroups.Length; ++i)
				{
					var bits = supportedGroups[i];
					if (request.MinimalSizeInBits <= bits && bits <= request.MaximalSizeInBits)
					{
						supportedGroup = bits;
						if (supportedGroup >= preferredBits)
						{
							break;
						}
					}
				}

				// Zero means no supported size fell within the requested range. A listed size that
				// the provider cannot return parameters for fails the same way.
				if (supportedGroup == 0 || !groupProvider.TryGetKeyBySize(supportedGroup, out diffieHellmanParameters))
				{
					throw new SshException(true, SshDisconnectReason.ProtocolError, StringUtil.Format("Requested key size [{0},{1},{2}] is not supported.", request.MinimalSizeInBits, request.PreferredSizeInBits, request.MaximalSizeInBits));
				}

				Interconnection.Write(LogLevel.Info, "Using {0}-bit ephemeral Diffie-Hellman key.", supportedGroup);

				// send reply
				var kexGroup = new SshKexDhGexGroupPacket(diffieHellmanParameters.P, diffieHellmanParameters.G, replyType);
				await Interconnection.SendPacketAndWaitAsync(kexGroup).ConfigureAwait(false);

				// next step
				++step;
				return true;
			}

			DiffieHellmanPublicValuePacket publicValueInitPacket;
			if (isExtended)
			{
				if (messageType != SshMessageType.KexDhGexInit)
				{
					throw new SshException(true, SshDisconnectReason.ProtocolError, "Unexpected packet received.");
				}
				publicValueInitPacket = new SshKexDhGexInitPacket(reader);
			}
			else
			{
				if (messageType != SshMessageType.KexDhInit)
				{
					throw new SshException(true, SshDisconnectReason.ProtocolError, "Unexpected packet received.");
				}
				publicValueInitPacket = new SshKexDhInitPacket(reader);
			}

			// Order matters: the shared secret must exist before ComputeHash writes it, and the
			// hash must exist before it is signed.
			ComputeSharedSecret(publicValueInitPacket, out var clientEphemeralPublic, out var serverEphemeralPublic);
			byte[] serverPublicHost = ServerKey.GetPublicKey();
			ComputeHash(serverPublicHost, clientEphemeralPublic, serverEphemeralPublic);

			byte[] serverSignature = ServerKey.Sign(ExchangeHash);
			SshPacket kexReply;
			if (isExtended)
			{
				kexReply = new SshKexDhGexReplyPacket(serverPublicHost, serverEphemeralPublic, serverSignature);
			}
			else
			{
				kexReply = new SshKexDhReplyPacket(serverPublicHost, serverEphemeralPublic, serverSignature);
			}
			await Interconnection.SendPacketAndWaitAsync(kexReply).ConfigureAwait(false);

			return false;
		}

		/// <summary>
		/// Imports the chosen group and derives the secret from the client's public value. The
		/// server's public value is read from the same key object.
		/// </summary>
		protected void ComputeSharedSecret(DiffieHellmanPublicValuePacket packet, out byte[] clientEphemeralPublic, out byte[] serverEphemeralPublic)
		{
			using (var key = new AsymmetricKeyAlgorithm())
			{
				key.ImportKey(diffieHellmanParameters);
				clientEphemeralPublic = packet.ClientPublicValue;
				var keyExchange = key.CreateKeyExchange(clientEphemeralPublic);

				sharedSecret = SshUtil.GetMpintBytes(keyExchange);
				serverEphemeralPublic = key.GetDHPublicKey();
			}
		}

		protected void ComputeHash(byte[] serverPublicHost, byte[] clientEphemeralPublic, byte[] serverEphemeralPublic)
		{
			var buffer = new SshPacketBuffer();
			buffer.WriteString(fClientIdentificationString);
			buffer.WriteString(fServerIdentificationString);
			buffer.WriteString(fClientKexInitPayload);
			buffer.WriteString(fServerKexInitPayload);
			buffer.WriteString(serverPublicHost);

			// Group exchange adds the request sizes and the group's prime and generator to the SSH
			// exchange hash. The old request form has only the preferred size, so the minimum and
			// maximum are left out.
			if (isExtended)
			{
				if (!request.IsOld)
				{
					buffer.WriteUInt32(request.MinimalSizeInBits);
				}
				buffer.WriteUInt32(request.PreferredSizeInBits);
				if (!request.IsOld)
				{
					buffer.WriteUInt32(request.MaximalSizeInBits);
				}
				buffer.WriteMpint(diffieHellmanParameters.P);
				buffer.WriteMpint(diffieHellmanParameters.G);
			}

			buffer.WriteMpint(clientEphemeralPublic);
			buffer.WriteMpint(serverEphemeralPublic);
			buffer.WriteString(sharedSecret);

			// Provider is the hashing algorithm stored by Setup, not the group provider, so Setup
			// must have run first.
			exchangeHash = Provider.ComputeHash(buffer.GetBuffer(), 0, buffer.Length);
		}
	}

	internal class DiffieHellmanRequestAppliedContext : KeyExchangeAppliedBase
	{
		private readonly IDiffieHellmanGroupProvider groupProvider;
		protected readonly IInterconnection Interconnection;
		protected readonly IServerHostKey ServerKey;
		/// <summary>
		/// The curve for the classic ECDH key. When compositeAlgorithm is not null, it names a KEM
		/// whose secret is combined with the ECDH secret using compositeHashAlgorithm.
		/// </summary>
		private readonly string curveName;
		private readonly string compositeAlgorithm;
		private readonly HashingAlgorithmId compositeHashAlgorithm;
		private byte[] sharedSecret;
		private byte[] exchangeHash;

		public override byte[] SharedSecret
		{
			get { return sharedSecret; }
		}

		public override byte[] ExchangeHash
		{
			get { return exchangeHash; }
		}

		public DiffieHellmanRequestAppliedContext(IInterconnection interconnection, IDiffieHellmanGroupProvider groupProvider, IServerHostKey serverKey, string curveName, string compositeAlgorithm = null, HashingAlgorithmId compositeHashAlgorithm = default)
		{
			this.Interconnection = interconnection;
			this.groupProvider = groupProvider;
			this.ServerKey = serverKey;
			this.curveName = curveName;
			this.compositeAlgorithm = compositeAlgorithm;
			this.compositeHashAlgorithm = compositeHashAlgorithm;
		}

		/// <summary>
		/// A single step: the message type is not checked, the body is parsed as an ECDH init, and
		/// false is returned after the reply.
		/// </summary>
		public override async Task<bool> ReceiveAsync(SshMessageType messageType, SshPacketBuffer reader)
		{
			var publicValueInitPacket = new SshKexEcdhInitPacket(reader);

			ComputeSharedSecret(publicValueInitPacket, out var clientEphemeralPublic, out var serverEphemeralPublic);
			byte[] serverPublicHost = ServerKey.GetPublicKey();
			ComputeHash(serverPublicHost, clientEphemeralPublic, serverEphemeralPublic);

			byte[] serverSignature = ServerKey.Sign(ExchangeHash);
			var kexReply = new SshKexEcdhReplyPacket(serverPublicHost, serverEphemeralPublic, serverSignature);
			await Interconnection.SendPacketAndWaitAsync(kexReply).ConfigureAwait(false);

			return false;
		}

		protected void ComputeSharedSecret(SshKexEcdhInitPacket packet, out byte[] clientEphemeralPublic, out byte[] serverEphemeralPublic)
		{
			using (var key = new AsymmetricKeyAlgorithm())
			{
				// A new key pair on the curve is generated for every exchange, so the server's
				// ephemeral value differs each time.
				key.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveName);

				if (compositeAlgorithm != null)
				{
					byte[] classicPublic = key.GetDHPublicKey();
					clientEphemeralPublic = packet.GetPublicValue();

					// The client's value is the KEM public key followed by its ECDH public key,
					// and only the KEM length is known. For example, with a KEM key length of 100
					// and a 132-byte value, bytes 0 to 99 go to the encapsulator and the last 32
					// form the ECDH key.
					int compositeLength = KemAlgorithmFactory.GetPublicKeyLength(compositeAlgorithm);
					int classicLength = clientEphemeralPublic.Length - compositeLength;
					// A value no longer than the KEM key leaves no ECDH part and is rejected.
					if (classicLength < 1)
					{
						throw new SshException(false, SshDisconnectReason.ProtocolError, "Wrong composite key exchange INIT packet.");
					}

					var classicClientPublic = new byte[classicLength];
					var compositeClientPublic = new byte[compositeLength];
					Array.Copy(clientEphemeralPublic, 0, compositeClientPublic, 0, compositeLength);
					Array.Copy(clientEphemeralPublic, compositeLength, classicClientPublic, 0, classicLength);

					using (var encapsulator = KemAlgorithmFactory.CreateEncapsulator(compositeAlgorithm, compositeClientPublic))
					{
						// The server's value mirrors the client's layout: the KEM ciphertext
						// first, then its ECDH public key. The secret is the hash of the KEM
						// secret followed by the raw ECDH secret, with no mpint step.
						encapsulator.Encapsulate(out var ciphertext, out var compositeSecret);
						serverEphemeralPublic = SshUtil.Concat(ciphertext, classicPublic);
						byte[] classicSecret = key.CreateKeyExchange(classicClientPublic);
						sharedSecret = HashingAlgorithm.ComputeHash(compositeHashAlgorithm, SshUtil.Concat(compositeSecret, classicSecret));
						return;
					}
				}

				// Classic path: the raw ECDH result is converted to mpint form before being
				// stored.
				clientEphemeralPublic = packet.GetPublicValue();
				serverEphemeralPublic = key.GetDHPublicKey();
				var keyExchange = key.CreateKeyExchange(clientEphemeralPublic);
				sharedSecret = SshUtil.GetMpintBytes(keyExchange);
			}
		}

		/// <summary>
		/// Unlike the Diffie-Hellman hash, the ephemeral public values are written as strings
		/// rather than mpints, and no group parameters are included.
		/// </summary>
		protected void ComputeHash(byte[] serverPublicHost, byte[] clientEphemeralPublic, byte[] serverEphemeralPublic)
		{
			var buffer = new SshPacketBuffer();
			buffer.WriteString(fClientIdentificationString);
			buffer.WriteString(fServerIdentificationString);
			buffer.WriteString(fClientKexInitPayload);
			buffer.WriteString(fServerKexInitPayload);
			buffer.WriteString(serverPublicHost);
			buffer.WriteString(clientEphemeralPublic);
			buffer.WriteString(serverEphemeralPublic);

			// A composite secret is a raw hash output, and a classic one already holds mpint
			// encoding, so both are hashed as a string.
			buffer.WriteString(sharedSecret);

			exchangeHash = Provider.ComputeHash(buffer.GetBuffer(), 0, buffer.Length);
		}
	}

	internal abstract class KeyExchangeAppliedBase : IAsyncDisposable
	{
		/// <summary>
		/// disposal moves from NotDisposed to Done on the first DisposeAsync and keeps rising on
		/// later calls.
		/// </summary>
		private const int NotDisposed = 0;
		private const int Done = 1;

		/// <summary>
		/// Set by Setup; the subclasses hash the exchange data with it.
		/// </summary>
		protected HashingAlgorithm? Provider;
		protected byte[]? fClientIdentificationString;
		protected byte[]? fServerIdentificationString;
		protected byte[]? fClientKexInitPayload;
		protected byte[]? fServerKexInitPayload;
		private int disposal;

		public abstract byte[] SharedSecret { get; }
		public abstract byte[] ExchangeHash { get; }

		public abstract Task<bool> ReceiveAsync(SshMessageType messageType, SshPacketBuffer reader);

		/// <summary>
		/// A subclass may override this; the base version runs the synchronous Setup and returns a
		/// completed task.
		/// </summary>
		public virtual Task SetupAsync(
			HashingAlgorithm hashingProvider,
			byte[] clientIdentificationString,
			byte[] serverIdentificationString,
			byte[] clientKexInitPayload,
			byte[] serverKexInitPayload
		)
		{
			this.Setup(hashingProvider, clientIdentificationString, serverIdentificationString, clientKexInitPayload, serverKexInitPayload);
			return Task.CompletedTask;
		}

		protected void Setup(HashingAlgorithm hashingProvider, byte[] clientIdentificationString, byte[] serverIdentificationString, byte[] clientKexInitPayload, byte[] serverKexInitPayload)
		{
			this.Provider = hashingProvider;

			this.fClientIdentificationString = clientIdentificationString;
			this.fServerIdentificationString = serverIdentificationString;
			this.fClientKexInitPayload = clientKexInitPayload;
			this.fServerKexInitPayload = serverKexInitPayload;
		}

		public async ValueTask DisposeAsync()
		{
			// Interlocked.Increment lets only the first caller see Done, so DisposeResources runs
			// once even when calls race. Later callers return at once.
			if (Interlocked.Increment(ref this.disposal) != Done) { return; }

			await this.DisposeResources().ConfigureAwait(false);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Override point for releasing resources; the base version completes at once.
		/// </summary>
		protected virtual ValueTask DisposeResources()
		{
			return default;
		}

		/// <summary>
		/// Conditional on DEBUG, so calls to this method are removed from other builds and the
		/// check runs only in debug builds.
		/// </summary>
		[Conditional("DEBUG")]
		protected void CheckDisposal()
		{
			if (this.disposal >= Done) { throw new ObjectDisposedException("Negotiation"); }
		}
	}
}
