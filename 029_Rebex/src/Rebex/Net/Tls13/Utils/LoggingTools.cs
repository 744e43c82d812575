/*
 * Renders TLS 1.3 handshake messages, certificate entries and extensions as nested elements of an
 * ObjectFormatter for verbose logging. Each message method opens an element named after the
 * message, writes its fields, and closes the element, returning the formatter so calls can chain.
 * Byte fields are written in ObjectFormatter.ArrayMode.Length mode, and enum values are turned
 * into text through Tls13EnumHelper. Extension lists all go through the generic Extension
 * overload, which picks a typed overload by extension type and otherwise falls back to writing the
 * raw extension data. Because nested calls write into the same formatter, each StartElement must
 * be matched by its FinishElement to keep the nesting balanced.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.Utils {
	/// <summary>
	/// Provides tools for logging specific TLS structures.
	/// </summary>
	internal static class LoggingTools {
		public static ObjectFormatter WriteVerbose(this ClientHelloMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("legacy_version", Tls13EnumHelper.ToShortString(message.LegacyVersion));
			formatter.WriteLine("random", message.Random, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLine("legacy_session_id", message.LegacySessionId, ObjectFormatter.ArrayMode.Length);
			// Cipher suites and compression methods are stored as raw values and are cast to their
			// enums only for display, so values the enums do not define are passed on as they are.
			formatter.WriteLines("cipher_suites", message.CipherSuite, item => Tls13EnumHelper.ToShortString((StandardCipherSuite)item));
			formatter.WriteLines("legacy_compression_methods", message.LegacyCompressionMethods, item => Tls13EnumHelper.ToString((LegacyCompressionMethod)item));
			// The lambda writes into the same formatter, so each extension appears nested inside
			// the open ClientHello element.
			formatter.WriteLines("extensions", message.Extensions, item => item.WriteVerbose(formatter));

			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this ServerHelloMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("legacy_version", Tls13EnumHelper.ToShortString(message.LegacyVersion));
			formatter.WriteLine("random", message.Random, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLine("legacy_session_id_echo", message.LegacySessionIdEcho, ObjectFormatter.ArrayMode.Length);
			// ServerHello carries a single chosen suite and compression method, so these use
			// WriteLine rather than the WriteLines used for the ClientHello lists.
			formatter.WriteLine("cipher_suite", Tls13EnumHelper.ToShortString((StandardCipherSuite)message.CipherSuite));
			formatter.WriteLine("legacy_compression_method", Tls13EnumHelper.ToString((LegacyCompressionMethod)message.LegacyCompressionMethod));
			formatter.WriteLines("extensions", message.Extensions, item => item.WriteVerbose(formatter));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this CertificateMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("certificate_request_context", message.CertificateRequestContext, ObjectFormatter.ArrayMode.Length);
			// Each entry is rendered by the CertificateEntry overload below, nested inside this
			// message's element.
			formatter.WriteLines("certificate_list", message.CertificateList, item => item.WriteVerbose(formatter));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this CertificateEntry entry, ObjectFormatter formatter) {
			formatter.StartElement("CertificateEntry");
			formatter.WriteLine("certificate_type", Tls13EnumHelper.ToString(entry.Type));
			formatter.WriteLine("ASN1_subjectPublicKeyInfo", entry.ASN1_SubjectPublicKeyInfo, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLine("cert_data", entry.CertData, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLines("extensions", entry.Extensions, item => item.WriteVerbose(formatter));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this EncryptedExtensionsMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLines("extensions", message.Extensions, item => item.WriteVerbose(formatter));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this CertificateRequestMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("certificate_request_context", message.RequestContext, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLines("extensions", message.Extensions, item => item.WriteVerbose(formatter));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this CertificateVerifyMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("algorithm", Tls13EnumHelper.ToString(message.Algorithm));
			formatter.WriteLine("signature", message.Signature, ObjectFormatter.ArrayMode.Length);
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this FinishedMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("verify_data", message.VerifyData, ObjectFormatter.ArrayMode.Length);
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this KeyUpdateMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			formatter.WriteLine("request_update", Tls13EnumHelper.ToString(message.RequestUpdate));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this NewSessionTicketMessage message, ObjectFormatter formatter) {
			formatter.StartElement(message.GetMessageName());
			// The lifetime and age-add values are written as plain values, with no enum
			// conversion.
			formatter.WriteLine("ticket_lifetime", message.TicketLifeTime);
			formatter.WriteLine("ticket_age_add", message.TicketAgeAdd);
			formatter.WriteLine("ticket_nonce", message.TicketNonce, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLine("ticket", message.Ticket, ObjectFormatter.ArrayMode.Length);
			formatter.WriteLines("extensions", message.Extensions, item => item.WriteVerbose(formatter));
			return formatter.FinishElement();
		}

		/// <summary>
		/// Dispatches on ExtensionType to the matching typed overload, which returns directly.
		/// Unknown types, an unmatched KeyShare class, and any exception all fall through to the
		/// generic inline output at the end.
		/// </summary>
		public static ObjectFormatter WriteVerbose(this Extension extension, ObjectFormatter formatter) {
			try {
				switch (extension.ExtensionType) {
					case ExtensionType.KeyShare:
						// KeyShare has three classes with different fields, so the runtime class
						// decides which overload is used; if none match, the break leads to
						// generic output.
						if (extension is KeyShareClientHelloExtension) {
							return extension.AsTypedExtension<KeyShareClientHelloExtension>().WriteVerbose(formatter);
						} else if (extension is KeyShareServerHelloExtension) {
							return extension.AsTypedExtension<KeyShareServerHelloExtension>().WriteVerbose(formatter);
						} else if (extension is KeyShareHelloRetryRequestExtension) {
							return extension.AsTypedExtension<KeyShareHelloRetryRequestExtension>().WriteVerbose(formatter);
						}
						break;
					case ExtensionType.PreSharedKey:
						return extension.AsTypedExtension<PresharedKeyExtension>().WriteVerbose(formatter);
					case ExtensionType.PskKeyExchangeModes:
						return extension.AsTypedExtension<PskKeyExchangeModesExtension>().WriteVerbose(formatter);
					case ExtensionType.ServerName:
						return extension.AsTypedExtension<SniExtension>().WriteVerbose(formatter);
					case ExtensionType.SupportedGroups:
						return extension.AsTypedExtension<NamedGroupExtension>().WriteVerbose(formatter);
					case ExtensionType.SignatureAlgorithms:
						return extension.AsTypedExtension<SignatureSchemeListExtension>().WriteVerbose(formatter);
					case ExtensionType.SupportedVersions:
						return extension.AsTypedExtension<SupportedVersionsExtension>().WriteVerbose(formatter);
					case ExtensionType.ApplicationLayerProtocolNegotiation:
						return extension.AsTypedExtension<AppLayerProtocolNegotiationExtension>().WriteVerbose(formatter);
					default:
						break;
				}
			} catch (Exception ex) {
				// The exception text is written first, and the "Failed to parse extension: "
				// prefix follows, so that prefix sits directly before the generic raw output
				// printed next.
				formatter.WriteInline(ex.ToString());
				formatter.WriteLine();
				formatter.Write("Failed to parse extension: ");
			}
			// print generic extension output
			formatter.StartInlineElement(Tls13EnumHelper.ToString(extension.ExtensionType));
			// The extension is passed through WithSerializedExtensionData before its ExtensionData
			// bytes are written.
			formatter.Write("data", extension.WithSerializedExtensionData().ExtensionData, ObjectFormatter.ArrayMode.Length, false);
			return formatter.FinishInlineElement();
		}

		public static ObjectFormatter WriteVerbose(this KeyShareClientHelloExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.KeyShare));
			foreach (KeyShareEntry keyShareEntry in extension.ClientShares) {
				// Each client share is opened as its own nested element, after WriteIdent, inside
				// the KeyShare element.
				formatter.WriteIdent();
				formatter.StartElement("client_share");
				formatter.WriteLine("group", Tls13EnumHelper.ToShortString(keyShareEntry.Group));
				formatter.WriteLine("key_exchange", keyShareEntry.KeyExchange, ObjectFormatter.ArrayMode.Length);
				formatter.FinishElement();
			}
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this KeyShareServerHelloExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.KeyShare));
			formatter.WriteIdent();
			formatter.StartElement("server_share");
			formatter.WriteLine("group", Tls13EnumHelper.ToShortString(extension.ServerShare.Group));
			formatter.WriteLine("key_exchange", extension.ServerShare.KeyExchange, ObjectFormatter.ArrayMode.Length);
			// The first FinishElement closes server_share and the second closes the outer KeyShare
			// element; dropping either would unbalance the nesting.
			formatter.FinishElement();
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this KeyShareHelloRetryRequestExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.KeyShare));
			formatter.WriteLine("group", Tls13EnumHelper.ToShortString(extension.SelectedGroup));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this PresharedKeyExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.PreSharedKey));
			// Only the parts the extension reports as present are written, and for offered PSKs
			// just the identity and binder counts are shown, not their contents.
			if (extension.HasSelectedIdentity) {
				formatter.WriteLine("selected_identity", extension.SelectedIdentity);
			}
			if (extension.HasOfferedPsk) {
				formatter.WriteIdent();
				formatter.StartElement("OfferedPsks");
				formatter.WriteLine("identities", StringUtil.Format("PskIdentity[{0}]", extension.OfferedPsks.Identities.Count));
				formatter.WriteLine("binders", StringUtil.Format("PskBinderEntry[{0}]", extension.OfferedPsks.Binders.Count));
				formatter.FinishElement();
			}
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this PskKeyExchangeModesExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.PskKeyExchangeModes));
			formatter.WriteLines("ke_modes", extension.KeModes);
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this SniExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.ServerName));
			formatter.WriteLines("host_names", extension.HostNames);
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this NamedGroupExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.SupportedGroups));
			formatter.WriteLines("named_groups", extension.List, item => Tls13EnumHelper.ToShortString(item));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this SignatureSchemeListExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.SignatureAlgorithms));
			formatter.WriteLines("signature_algorithms", extension.SupportedSignatureAlgorithms, item => Tls13EnumHelper.ToString(item));
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this SupportedVersionsExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.SupportedVersions));
			// Missing parts are still written as null so that both keys always appear in the log.
			if (extension.HasVersions) {
				formatter.WriteLines("versions", extension.Versions, item => Tls13EnumHelper.ToShortString(item));
			} else {
				formatter.WriteLine("versions", null);
			}
			if (extension.HasSelectedVersion) {
				formatter.WriteLine("selected_version", Tls13EnumHelper.ToShortString(extension.SelectedVersion));
			} else {
				formatter.WriteLine("selected_version", null);
			}
			return formatter.FinishElement();
		}

		public static ObjectFormatter WriteVerbose(this AppLayerProtocolNegotiationExtension extension, ObjectFormatter formatter) {
			formatter.StartElement(Tls13EnumHelper.ToString(ExtensionType.ApplicationLayerProtocolNegotiation));

			// Unlike SupportedVersions, absent parts are left out entirely rather than written as
			// null.
			if (extension.HasProtocolNames) {
				formatter.WriteLines("ProtocolNames", extension.ProtocolNameList);
			}
			if (extension.HasSelectedProtocol) {
				formatter.WriteLine("SelectedProtocol", extension.SelectedProtocol);
			}

			return formatter.FinishElement();
		}
	}
}
