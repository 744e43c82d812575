/*
 * Decides which TLS extension types may appear in which handshake message types. A static table
 * maps each handshake message type to its list of permitted extension types. A lookup passes when
 * the extension is listed for that message, or when its value is not a declared member of the
 * extension enum, so unrecognised extension codes are never rejected here. Instances hold no state
 * of their own, so every instance answers the same way, and the header overload simply forwards
 * the header's message type.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using System;
using System.Collections.Generic;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class ExtensionMessagesRules
    {
        /// <summary>
        /// Built once by the static initializer and shared by all instances. The empty lists for
        /// CertificateVerify, Finished, EndOfEarlyData and KeyUpdate allow no declared extension
        /// type at all, though undeclared codes still pass. A message type without a key here makes
        /// the indexer throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<HandshakeMessageType, List<ExtensionType>> _messageExtensionsMapping =
            new Dictionary<HandshakeMessageType, List<ExtensionType>>()
            {
                {HandshakeMessageType.ClientHello, new List<ExtensionType>() {
                    ExtensionType.ServerName,
                    ExtensionType.MaxFragmentLength,
                    ExtensionType.StatusRequest,
                    ExtensionType.SupportedGroups,
                    ExtensionType.SignatureAlgorithms,
                    ExtensionType.UseSrtp,
                    ExtensionType.Heartbeat,
                    ExtensionType.ApplicationLayerProtocolNegotiation,
                    ExtensionType.SignedCertificateTimestamp,
                    ExtensionType.ClientCertificateType,
                    ExtensionType.ServerCertificateType,
                    ExtensionType.Padding,
                    ExtensionType.KeyShare,
                    ExtensionType.PreSharedKey,
                    ExtensionType.PskKeyExchangeModes,
                    ExtensionType.EarlyData,
                    ExtensionType.Cookie,
                    ExtensionType.SupportedVersions,
                    ExtensionType.CertificateAuthorities,
                    ExtensionType.PostHandshakeAuth,
                    ExtensionType.SignatureAlgorithmsCert
                }},
                {HandshakeMessageType.ServerHello, new List<ExtensionType>() {
                    ExtensionType.KeyShare,
                    ExtensionType.PreSharedKey,
                    ExtensionType.SupportedVersions,
                    ExtensionType.Cookie,
                    ExtensionType.ApplicationLayerProtocolNegotiation
                }},
                {HandshakeMessageType.EncryptedExtensions, new List<ExtensionType>() {
                    ExtensionType.ServerName,
                    ExtensionType.MaxFragmentLength,
                    ExtensionType.SupportedGroups,
                    ExtensionType.UseSrtp,
                    ExtensionType.Heartbeat,
                    ExtensionType.ApplicationLayerProtocolNegotiation,
                    ExtensionType.ClientCertificateType,
                    ExtensionType.ServerCertificateType,
                    ExtensionType.EarlyData
                }},
                {HandshakeMessageType.CertificateRequest, new List<ExtensionType>() {
                    ExtensionType.StatusRequest,
                    ExtensionType.SignatureAlgorithms,
                    ExtensionType.SignedCertificateTimestamp,
                    ExtensionType.CertificateAuthorities,
                    ExtensionType.OidFilters,
                    ExtensionType.SignatureAlgorithmsCert
                }},
                {HandshakeMessageType.Certificate, new List<ExtensionType>() {
                    ExtensionType.StatusRequest,
                    ExtensionType.SignedCertificateTimestamp
                }},
                {HandshakeMessageType.CertificateVerify, new List<ExtensionType>() {
                }},
                {HandshakeMessageType.Finished, new List<ExtensionType>() {
                }},
                {HandshakeMessageType.EndOfEarlyData, new List<ExtensionType>() {
                }},
                {HandshakeMessageType.NewSessionTicket, new List<ExtensionType>() {
                    ExtensionType.EarlyData
                }},
                {HandshakeMessageType.KeyUpdate, new List<ExtensionType>() {
                }}
        };

        public bool IsExtensionAllowedForMessage(HandshakeMessageType messageType, ExtensionType extensionType)
        {
            // The unknown check runs first, so an undeclared value returns true without touching
            // the table. For a declared value, the indexer throws if messageType has no entry. For
            // example, KeyShare is allowed with ServerHello but not with EncryptedExtensions,
            // since only the first list contains it. Contains is a linear scan over at most 21
            // entries, the size of the ClientHello list.
            return isUnknownExtension(extensionType) || _messageExtensionsMapping[messageType].Contains(extensionType);
        }

        private static bool isUnknownExtension(ExtensionType extensionType)
        {
            // Enum.IsDefined compares the value with the enum's declared members, so any numeric
            // code without a named member counts as unknown.
            return !Enum.IsDefined(typeof(ExtensionType), extensionType);
        }

        public bool IsExtensionAllowedForMessage(HandshakeMessageHeader header, ExtensionType extensionType)
        {
            return this.IsExtensionAllowedForMessage(header.MessageType, extensionType);
        }
    }
}
