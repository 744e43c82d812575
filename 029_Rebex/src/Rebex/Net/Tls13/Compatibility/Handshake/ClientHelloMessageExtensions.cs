/*
 * Builds one ClientHello that offers TLS 1.3 alongside older TLS versions. ApplyLegacyParameters
 * creates an older-style hello from TlsParameters through TlsHandshake.CreateClientHello, and
 * MergeWith folds its random, session id, cipher suites and extensions into the TLS 1.3 message.
 * GenerateTls13ExtensionsFromTlsParameters adds an ALPN extension from the parameters, and
 * CreateOldClientHelloFromRawData parses raw bytes into the older hello type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;
namespace Rebex.Net.Tls13.Compatibility.Handshake
{
	internal static class ClientHelloMessageExtensions
	{
		[ReadOnlyField]
		private static ArrayView<ushort> EMPTY_RENEGOTIATION_INFO_SCSV_ARRAYVIEW = new ArrayView<ushort>(new ushort[] { 255 });

		
		public static ClientHelloMessage MergeWith(this ClientHelloMessage tls13ClientHello, ClientHello tls12ClientHello)
		{
			if (tls13ClientHello == null)
			{
				throw new ArgumentNullException("tls13ClientHello");
			}
			if (tls12ClientHello == null)
			{
				throw new ArgumentNullException("tls12ClientHello");
			}
			// The random and the session id come from the older hello. When either of them is
			// empty, the value already in the TLS 1.3 message is used instead.
			ArrayView<byte> random = (tls12ClientHello.Random.Slice().IsEmpty ? tls13ClientHello.Random : tls12ClientHello.Random);
			ArrayView<byte> legacySessionId = (tls12ClientHello.SessionId.Slice().IsEmpty ? tls13ClientHello.LegacySessionId : tls12ClientHello.SessionId);
			ArrayView<ushort> allCipherSuites = tls12ClientHello.GetAllCipherSuites();
			// TLS 1.3 suites stay first and the older suites are appended after them. Concat keeps
			// any duplicates.
			ushort[] cipherSuite = tls13ClientHello.CipherSuite.Concat(allCipherSuites).ToArray();
			Extension[] array = ClientHelloExtensions.GetExtensionsInTls13Format(tls12ClientHello).ToArray();
			// This call replaces the supported groups extension inside tls13ClientHello itself. It
			// must run before the loop below copies the TLS 1.3 extensions, or the merged groups
			// would be missed.
			mergeSupportedGroups(array, tls13ClientHello);
			HandshakeExtensionsOwner handshakeExtensionsOwner = HandshakeExtensionsOwner.Create();
			Extension[] array2 = array;
			foreach (Extension extension in array2)
			{
				// Only extension types marked as not known are taken from the older hello. Known
				// types come solely from the TLS 1.3 message in the next loop.
				if (!extension.IsKnownExtensionType)
				{
					handshakeExtensionsOwner.AddExtension(extension);
				}
			}
			foreach (Extension extension2 in tls13ClientHello.Extensions)
			{
				handshakeExtensionsOwner.AddExtension(extension2);
			}
			// Tls12 fills the legacy version field, which a TLS 1.3 ClientHello sets to TLS 1.2.
			// The truncated pre-shared key extension is carried over from the TLS 1.3 message.
			return new ClientHelloMessage(ProtocolVersion.Tls12, random, legacySessionId, cipherSuite, tls13ClientHello.LegacyCompressionMethods, handshakeExtensionsOwner, tls13ClientHello.TruncatedPresharedKeyExtension);
		}

		
		/// <summary>
		/// Adds to the TLS 1.3 supported groups every group that the older extensions list but the
		/// TLS 1.3 hello lacks. For example, if TLS 1.3 offers x25519 and the older list offers
		/// x25519 and secp256r1, only secp256r1 is added. UnsafeGetValue expects the TLS 1.3 hello
		/// to already hold a supported groups extension.
		/// </summary>
		private static void mergeSupportedGroups(IEnumerable<Extension> tls12Extensions, ClientHelloMessage currentTls13ClientHello)
		{
			if (!tls12Extensions.Any())
			{
				return;
			}
			Optional<Extension> extension = currentTls13ClientHello.GetExtension(ExtensionType.SupportedGroups);
			NamedGroupExtension namedGroupExtension = extension.UnsafeGetValue().AsTypedExtension<NamedGroupExtension>();
			// SingleOrDefault throws if the older extensions contain two supported groups entries.
			Extension tls12Extension = tls12Extensions.SingleOrDefault((Extension candidate) => candidate.ExtensionType == ExtensionType.SupportedGroups);
			if (tls12Extension == null)
			{
				return;
			}
			NamedGroup[] namedGroupArray = tls12Extension.AsTypedExtension<NamedGroupExtension>().List.Except(namedGroupExtension.List).ToArray();
			// Nothing is replaced when every older group is already present.
			if (!namedGroupArray.Any())
			{
				return;
			}
			NamedGroupExtension extension2 = new NamedGroupExtension(namedGroupExtension.List.Merge(namedGroupArray), HandshakeMessageType.ClientHello);
			currentTls13ClientHello.ReplaceExtension(extension2);
		}

		
		public static ClientHelloMessage ApplyLegacyParameters(this ClientHelloMessage tls13ClientHello, TlsParameters parameters)
		{
			if (tls13ClientHello == null)
			{
				throw new ArgumentNullException("tls13ClientHello");
			}
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			// When none of the configured versions falls within TlsVersion.Any, the TLS 1.3 hello
			// is returned unmodified.
			if (!parameters.IsAllowedTlsVersion(TlsVersion.Any))
			{
				return tls13ClientHello;
			}
			// The older hello is built for a fresh handshake, without session resumption or
			// renegotiation.
			ClientHello clientHello = TlsHandshake.CreateClientHello(parameters, filteredByConnectionState: true, null, null, sessionResumptionRequested: false, isRenegotiation: false);
			return tls13ClientHello.MergeWith(clientHello);
		}

		public static void GenerateTls13ExtensionsFromTlsParameters(TlsParameters tlsParameters, HandshakeExtensionsOwner extensions)
		{
			tryAddAlpnExtension(tlsParameters, extensions);
		}

		
		private static void tryAddAlpnExtension(TlsParameters parameters, HandshakeExtensionsOwner extensions)
		{
			string[] applicationLayerProtocols = parameters.GetApplicationLayerProtocols();
			// A null or empty protocol list adds no extension.
			if (applicationLayerProtocols != null && applicationLayerProtocols.Length != 0)
			{
				AppLayerProtocolNegotiationExtension extension = new AppLayerProtocolNegotiationExtension(applicationLayerProtocols, HandshakeMessageType.ClientHello);
				extensions.AddExtension(extension);
			}
		}

		
		public static ClientHello CreateOldClientHelloFromRawData(ArrayView<byte> rawData)
		{
			// Empty input throws ArgumentException. Otherwise the bytes are copied into a new
			// array before parsing.
			if (rawData.IsEmpty)
			{
				throw new ArgumentException("rawData");
			}
			return new ClientHello(rawData.ToArray(), 0, rawData.Count);
		}
	}
}
