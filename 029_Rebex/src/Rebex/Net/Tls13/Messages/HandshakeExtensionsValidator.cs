/*
 * Maps each handshake message type to the extension types it may carry and answers membership
 * queries against that table. Extension values that are not members of the TlsExtensionType enum
 * pass without a lookup; known ones must appear in the list for the message type. The header
 * overload only unwraps the message type. The table is a static readonly field, built once and
 * shared by all instances.
 */
using System;
using System.Collections.Generic;

using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;

namespace Rebex.Net.Tls13.Messages
{
	/// <summary>
	/// Tells which extensions may appear in which handshake messages.
	/// </summary>
	internal class HandshakeExtensionsValidator
	{
		/// <summary>
		/// Types mapped to an empty list (CertificateVerify, Finished, EndOfEarlyData, KeyUpdate)
		/// reject every known extension. For a type missing from this table, the indexer in
		/// IsAllowed throws KeyNotFoundException whenever the extension is known.
		/// </summary>
		private static readonly Dictionary<HandshakeType, List<TlsExtensionType>> AllowedExtensions = new Dictionary<HandshakeType, List<TlsExtensionType>>
		{
			{
				HandshakeType.ClientHello, new List<TlsExtensionType>
				{
					TlsExtensionType.ServerName,
					TlsExtensionType.MaxFragmentLength,
					TlsExtensionType.StatusRequest,
					TlsExtensionType.SupportedGroups,
					TlsExtensionType.SignatureAlgorithms,
					TlsExtensionType.UseSrtp,
					TlsExtensionType.Heartbeat,
					TlsExtensionType.ApplicationLayerProtocolNegotiation,
					TlsExtensionType.SignedCertificateTimestamp,
					TlsExtensionType.ClientCertificateType,
					TlsExtensionType.ServerCertificateType,
					TlsExtensionType.Padding,
					TlsExtensionType.KeyShare,
					TlsExtensionType.PreSharedKey,
					TlsExtensionType.PskKeyExchangeModes,
					TlsExtensionType.EarlyData,
					TlsExtensionType.Cookie,
					TlsExtensionType.SupportedVersions,
					TlsExtensionType.CertificateAuthorities,
					TlsExtensionType.PostHandshakeAuth,
					TlsExtensionType.SignatureAlgorithmsCert,
				}
			},
			{
				HandshakeType.ServerHello, new List<TlsExtensionType>
				{
					TlsExtensionType.KeyShare,
					TlsExtensionType.PreSharedKey,
					TlsExtensionType.SupportedVersions,
					TlsExtensionType.Cookie,
					TlsExtensionType.ApplicationLayerProtocolNegotiation,
				}
			},
			{
				HandshakeType.EncryptedExtensions, new List<TlsExtensionType>
				{
					TlsExtensionType.ServerName,
					TlsExtensionType.MaxFragmentLength,
					TlsExtensionType.SupportedGroups,
					TlsExtensionType.UseSrtp,
					TlsExtensionType.Heartbeat,
					TlsExtensionType.ApplicationLayerProtocolNegotiation,
					TlsExtensionType.ClientCertificateType,
					TlsExtensionType.ServerCertificateType,
					TlsExtensionType.EarlyData,
				}
			},
			{
				HandshakeType.CertificateRequest, new List<TlsExtensionType>
				{
					TlsExtensionType.StatusRequest,
					TlsExtensionType.SignatureAlgorithms,
					TlsExtensionType.SignedCertificateTimestamp,
					TlsExtensionType.CertificateAuthorities,
					TlsExtensionType.OidFilters,
					TlsExtensionType.SignatureAlgorithmsCert,
				}
			},
			{
				HandshakeType.Certificate, new List<TlsExtensionType>
				{
					TlsExtensionType.StatusRequest,
					TlsExtensionType.SignedCertificateTimestamp,
				}
			},
			{ HandshakeType.CertificateVerify, new List<TlsExtensionType>() },
			{ HandshakeType.Finished, new List<TlsExtensionType>() },
			{ HandshakeType.EndOfEarlyData, new List<TlsExtensionType>() },
			{
				HandshakeType.NewSessionTicket, new List<TlsExtensionType>
				{
					TlsExtensionType.EarlyData,
				}
			},
			{ HandshakeType.KeyUpdate, new List<TlsExtensionType>() },
		};

		/// <summary>
		/// Checks if the given extension may appear in a message of the given handshake type.
		/// Extensions of unknown types are always allowed.
		/// </summary>
		public bool IsAllowed(HandshakeType handshakeType, TlsExtensionType extensionType)
		{
			// The short-circuit order matters: unknown types return true before the table is
			// touched. For example, ServerName in ServerHello is false, ServerName in
			// EncryptedExtensions is true, and an undefined numeric value is true for any message
			// type. Contains is a linear scan of a short list.
			return IsUnknown(extensionType) || AllowedExtensions[handshakeType].Contains(extensionType);
		}

		private static bool IsUnknown(TlsExtensionType extensionType)
		{
			// Enum.IsDefined looks for an exact named value, so any number cast to
			// TlsExtensionType without a matching member counts as unknown.
			return !Enum.IsDefined(typeof(TlsExtensionType), extensionType);
		}

		/// <summary>
		/// Checks if the given extension may appear in a message with the given header.
		/// </summary>
		public bool IsAllowed(HandshakeHeader header, TlsExtensionType extensionType)
		{
			// Delegates using only MessageType; other header fields are ignored.
			return IsAllowed(header.MessageType, extensionType);
		}
	}
}
