/*
 * Builds outgoing handshake output as a chain of stream builders, each writing something and
 * returning a transition that names the next builder and a new processing stage. The client hello
 * builder stores the configuration and makes random values and key shares. It assembles the
 * extensions, may merge in legacy TLS 1.0–1.2 negotiation data, applies padding, and adds PSK
 * binders before encoding and writing the message. The message builders write a given handshake
 * message and move to MessageSent, and the checked variant first runs order and content checks.
 * Steps are chained with query syntax over Result values.
 */
using Rebex.Net.Cryptography;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using ExtensionType = global::ollck.ExtensionType;
using TlsProtocolVersion = global::Rebex.Networking.Internal.TlsProtocolVersion;
using TlsSide = global::Rebex.Networking.Internal.TlsSide;
using StringFormatter = Rebex.StringUtil;

namespace Rebex.Net.Tls13.Streams
{
	/// <summary>
	/// Builder for the Initial stage, with nothing beyond the base construction that links it to
	/// the next builder.
	/// </summary>
	internal class InitialStreamBuilder : HandshakingStreamBuilder
	{
		public InitialStreamBuilder(TlsConnection connection, HandshakingStreamBuilder nextBuilder, BufferedBaseStream bufferedStream)
			: base(connection, bufferedStream, nextBuilder, TlsProcessingStage.Initial)
		{
		}
	}

	/// <summary>
	/// Produces the ClientHello. The base is set to the client side and the SendClientHello stage,
	/// with no resumption state.
	/// </summary>
	internal class ClientHelloStreamBuilder : HandshakingStreamBuilder
	{
		/// <summary>
		/// Injected services for randomness, key pairs and PSK ticket and binder work; the
		/// constructor rejects a null for any of them.
		/// </summary>
		private readonly IRandomBytesGenerator _randomBytesGenerator;
		private readonly IKeyPairGenerator _keyPairGenerator;
		private readonly ITlsPskTicketService _pskTicketService;
		private readonly ITlsPskBinderService _pskBinderService;

		public ClientHelloStreamBuilder(TlsConnection connection, BufferedBaseStream bufferedStream, int cipherSuitesCount, IRandomBytesGenerator randomBytesGenerator, IKeyPairGenerator keyPairGenerator, ITlsPskTicketService pskTicketService, ITlsPskBinderService pskBinderService)
			: base(connection, bufferedStream, TlsSide.Client, TlsProcessingStage.SendClientHello, cipherSuitesCount, Optional<ResumptionState>.None)
		{
			if (randomBytesGenerator == null) throw new ArgumentNullException(nameof(randomBytesGenerator));
			if (keyPairGenerator == null) throw new ArgumentNullException(nameof(keyPairGenerator));
			if (pskTicketService == null) throw new ArgumentNullException(nameof(pskTicketService));
			if (pskBinderService == null) throw new ArgumentNullException(nameof(pskBinderService));

			_randomBytesGenerator = randomBytesGenerator;
			_keyPairGenerator = keyPairGenerator;
			_pskTicketService = pskTicketService;
			_pskBinderService = pskBinderService;
		}

		/// <summary>
		/// Stores an expected length and an optional ticket length in base-class fields, replacing
		/// whatever defaults the base holds.
		/// </summary>
		public void OverrideDefaultLength(int expectedLength, int? ticketLength)
		{
			_expectedLength = expectedLength;
			_ticketLength = ticketLength;
		}

		protected override Result<HandshakingStreamBuilderResult> BuildInternal(ClientHelloRequest request)
		{
			// The request is written first; the hello is then built, encoded and written, and the
			// encoded bytes travel with the ClientHelloSent transition.
			return from started in Write(request)
				   from hello in BuildClientHello(request)
				   from encoded in Encode(hello)
				   from written in Write(hello)
				   let next = Transitions.Create(this, TlsProcessingStage.ClientHelloSent, NextBuilder)
				   select new HandshakingStreamBuilderResult(next, encoded);
		}

		private Result<ClientHelloMessage> BuildClientHello(ClientHelloRequest request)
		{
			var config = request.Configuration;
			// The configuration is recorded on the builder before any message content is made.
			CurrentConfiguration = config;

			// Both the random value and the legacy session id are 32 freshly generated bytes.
			var random = _randomBytesGenerator.GenerateBytes(32);
			var legacySessionId = _randomBytesGenerator.GenerateBytes(32);

			// Starts empty, so if key shares are disabled or no group asks for one, an empty key
			// share list is still sent.
			var keyShares = default(OneOrMany<KeyShareEntry>);
			if (config.GenerateKeyShares)
			{
				Logger.Write(LogLevel.Debug, "TLS", "Generating key shares.");
				int count = 0;
				for (int i = 0; i < config.Groups.Length; i++)
				{
					var group = config.Groups[i];
					if (group.SendKeyShare)
					{
						count++;
						var keyPair = _keyPairGenerator.GenerateKeyPair(TlsSide.Client, group.Group);
						request.AddKeyPair(keyPair);
						// The first generated pair becomes a single entry; further pairs only
						// raise the count.
						if (keyShares.IsEmpty)
						{
							keyShares = new OneOrMany<KeyShareEntry>(new KeyShareEntry(keyPair.Group, keyPair.PublicKey));
						}
					}
				}

				// With groups A (send), B (no), C (send), count is 2, so the single entry is
				// replaced by an array built from every key pair in the request.
				if (count > 1)
				{
					keyShares = request.KeyPairs.Select(k => new KeyShareEntry(k.Group, k.PublicKey)).ToArray();
				}

				if (keyShares.IsEmpty)
				{
					Logger.Write(LogLevel.Debug, "TLS", "No key shares generated.");
				}
				else if (Logger.Level <= LogLevel.Debug)
				{
					LogHelper.WriteLazy(Logger, LogLevel.Debug, "TLS", () => StringFormatter.Format("Key shares generated ({0}).", string.Join(", ", keyShares.Select(k => NamedGroupNames.GetName(k.Group)).ToArray())));
				}
			}

			var extensions = ExtensionList.Create();
			// Non-empty PSK modes both add this extension and are a precondition for offering PSK
			// tickets below.
			bool hasPskModes = config.PskKeyExchangeModes.Any();
			if (hasPskModes)
			{
				extensions.Add(new PskKeyExchangeModesExtension(config.PskKeyExchangeModes, ExtensionInterest.ClientHello));
			}
			extensions.Add(new SupportedVersionsExtension(GetSupportedVersions(config), ExtensionInterest.ClientHello));
			extensions.Add(new SupportedGroupsExtension(config.NamedGroups, ExtensionInterest.ClientHello));
			extensions.Add(new SignatureAlgorithmsExtension(ExtensionType.SignatureAlgorithms, config.SignatureSchemes, ExtensionInterest.ClientHello));
			extensions.Add(new KeyShareExtension(keyShares, ExtensionInterest.ClientHello));
			// A server name is sent only when it is not disabled and names are actually specified.
			if (!config.DisableServerName)
			{
				if (config.ServerNames.IsSpecified)
				{
					extensions.Add(new ServerNameExtension(config.ServerNames, ExtensionInterest.ClientHello));
				}
			}
			if (config.RequestEarlyData)
			{
				extensions.Add(new EarlyDataExtension(null, ExtensionInterest.ClientHello));
			}
			if (config.AllowPostHandshakeAuth)
			{
				extensions.Add(PostHandshakeAuthExtension.Instance);
			}

			// Legacy parameters add their own extensions here and can later merge TLS 1.0–1.2
			// negotiation data into the hello.
			bool hasLegacyParameters = config.LegacyParameters.HasValue;
			TlsParameters legacyParameters = null;
			if (hasLegacyParameters)
			{
				legacyParameters = config.LegacyParameters.GetValue();
				LegacyHello.AddExtensions(legacyParameters, extensions);
			}

			if (config.SendRenegotiationInfo)
			{
				extensions.Add(RenegotiationInfoExtension.Empty);
			}

			var tickets = config.PskTickets;
			// PSK is offered only with modes present and at least one valid ticket, whether a
			// single ticket or many.
			bool usePsk = hasPskModes
				&& ((tickets.IsSingle && tickets.Single.IsValid)
					|| (tickets.IsMany && tickets.Many.Any(t => t.IsValid)));

			var preSharedKey = Optional<PreSharedKeyExtension>.None;
			// The padding extension starts at zero length; its real size is applied to the final
			// message after any legacy merge.
			if (config.UsePadding)
			{
				var padding = new PaddingExtension(0, ExtensionInterest.ClientHello);
				extensions.Add(padding);
			}
			// The pre-shared key extension is added after all others, since TLS 1.3 requires it to
			// be the last extension.
			if (usePsk)
			{
				var pskExtension = PskExtensions.CreatePreSharedKey(tickets);
				extensions.Add(pskExtension);
				preSharedKey = pskExtension;
			}

			// The legacy version field is TLS 1.2 and compression is null-only, with the real
			// versions carried in supported_versions.
			var hello = new ClientHelloMessage(TlsProtocolVersion.Tls12, random, legacySessionId, request.CipherSuites, ClientHelloMessage.NullCompressionMethods, extensions, preSharedKey);

			ClientHelloMessage result;
			// The merge happens only if the legacy parameters enable at least one of TLS 1.0, 1.1
			// or 1.2.
			if (hasLegacyParameters && legacyParameters.IsAnyVersionEnabled(TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12))
			{
				var selection = LegacyCipherSuites.GetApplicable(legacyParameters);
				if (LogHelper.IsEnabled(Logger, LogLevel.Debug))
				{
					LogHelper.WriteFormat(Logger, LogLevel.Debug, "TLS", "Enabled cipher suites: 0x{0:X}.", legacyParameters.GetEnabledCipherSuites());
					LogHelper.WriteFormat(Logger, LogLevel.Debug, "TLS", "Applicable cipher suites: 0x{0:X}.", selection.CipherSuites);
					// Masks the applicable suites with every listed DHE and anonymous DH suite;
					// any overlap triggers a performance note in the debug log.
					if ((selection.CipherSuites & (TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA)) != 0)
					{
						Logger.Write(LogLevel.Debug, "TLS", "Some ephemeral Diffie-Hellman ciphers are enabled. These might be slow on legacy platforms.");
					}
				}
				var negotiation = LegacyCipherSuites.CreateNegotiation(legacyParameters, selection, true, null, false, null);
				result = LegacyHello.Merge(hello, negotiation);
			}
			else
			{
				result = hello;
			}

			if (config.UsePadding)
			{
				result.ApplyPadding(config.PaddingLength);
			}

			// Binders are computed only when the message requires them. The original hello is
			// disposed on error or when merging or binding returned a different message object.
			var outcome = result.RequiresPskBinders ? AddPskBinders(result, config, preSharedKey, tickets) : (Result<ClientHelloMessage>)result;
			if (outcome.IsError || !ReferenceEquals(outcome.Value, hello))
			{
				hello.Dispose();
			}
			return outcome;
		}

		/// <summary>
		/// Encodes the hello in truncated form and stores it on the message, then computes binders
		/// over it for the identities in the offered PSK extension. On success the offered tickets
		/// are recorded and the bound hello is returned; otherwise the error passes through.
		/// </summary>
		private Result<ClientHelloMessage> AddPskBinders(ClientHelloMessage hello, ClientHelloConfiguration config, Optional<PreSharedKeyExtension> preSharedKey, OneOrMany<PskTicket> tickets)
		{
			var truncatedHello = HandshakeEncoder.EncodeTruncated(hello);
			hello.TruncatedData = truncatedHello;
			var identities = preSharedKey.GetValue().Offer.Identities;
			var binding = PskExtensions.ComputeBinders(hello, config, tickets, identities, _pskTicketService, _pskBinderService);
			if (binding.IsSuccess)
			{
				var bound = binding.Value;
				var offered = bound.OfferedTickets;
				if (offered.IsSingle)
				{
					OfferedTickets.Add(offered.Single);
				}
				else
				{
					OfferedTickets.AddRange(offered.Items);
				}
				return bound.ClientHello;
			}
			return binding.Error;
		}

		/// <summary>
		/// Returns the configured supported versions unchanged.
		/// </summary>
		private static OneOrMany<TlsProtocolVersion> GetSupportedVersions(ClientHelloConfiguration config)
		{
			var versions = config.SupportedVersions;
			return versions;
		}
	}

	/// <summary>
	/// Writes an outgoing handshake message and moves to MessageSent; the stage defaults to
	/// SendMessage but can be set by subclasses.
	/// </summary>
	internal class MessageStreamBuilder : HandshakingStreamBuilder
	{
		public MessageStreamBuilder(TlsConnection connection, HandshakingStreamBuilder nextBuilder, BufferedBaseStream bufferedStream, TlsProcessingStage stage = TlsProcessingStage.SendMessage)
			: base(connection, bufferedStream, nextBuilder, stage)
		{
		}

		protected override Result<HandshakingStreamBuilderResult> BuildInternal(OutgoingHandshakeMessage message)
		{
			return from written in Write(message)
				   let next = Transitions.Create(this, TlsProcessingStage.MessageSent, NextBuilder)
				   select new HandshakingStreamBuilderResult(next);
		}
	}

	/// <summary>
	/// Runs at the CheckMessage stage; the constructor takes the buffered stream before the next
	/// builder and reorders them for the base call.
	/// </summary>
	internal class CheckedMessageStreamBuilder : MessageStreamBuilder
	{
		public CheckedMessageStreamBuilder(TlsConnection connection, BufferedBaseStream bufferedStream, HandshakingStreamBuilder nextBuilder)
			: base(connection, nextBuilder, bufferedStream, TlsProcessingStage.CheckMessage)
		{
		}

		protected override Result<HandshakingStreamBuilderResult> BuildInternal(CheckedHandshakeMessage message)
		{
			// Order is checked before content, and the message is written only after both checks.
			return from order in MessageChecks.CheckOrder(message)
				   from content in MessageChecks.CheckContent(message)
				   from written in Write(message)
				   let next = Transitions.Create(this, TlsProcessingStage.MessageSent, NextBuilder)
				   select new HandshakingStreamBuilderResult(next);
		}
	}
}
