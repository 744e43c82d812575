using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;
using SignatureScheme = global::xaaom.SignatureScheme;
namespace Rebex.Net {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;

	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Represents the Client Hello message.
	/// </summary>
	internal class ClientHello : HandshakeMessage {

		int version;
		byte[] random;
		byte[] sessionId;
		byte[] ciphers;
		byte[] compression;
        byte[] serverName;

		private readonly int desiredLength;

		private bool? _SecureRenegotiation;

		/// <summary>
		/// Calculates the expected length of Client Hello message based 
		/// on what had been read from the underlying transport stream.
		/// </summary>
		public override int Length
		{
			get
			{
				var length = BodyLength;
				// A desiredLength of -1 means padding is off, so any body length is returned
				// unchanged.
				if (length >= desiredLength)
				{
					return length;
				}
				// Padding needs at least a 4-byte extension header (type and length), and 2 more
				// for the extensions length when it is the only extension, so a short body grows
				// by no less than that. For example, with a target of 512, a body of 300 gives
				// 512, but a body of 510 gives 514 (516 with no other extension).
				var current = length + ((serverName == null && extensions == null) ? 6 : 4);
				return Math.Max(desiredLength, current);
			}
		}

		/// <summary>
		/// Gets length of the Client Hello message body.
		/// </summary>
		public int BodyLength
		{
			get {
				// 42 counts the 4-byte handshake header, 2 version bytes, 32 random bytes, and the
				// 1-byte session ID, 2-byte cipher and 1-byte compression length prefixes. This
				// value has to match what WriteTo emits, because Length - BodyLength (less the
				// 2-byte extensions length when padding is the only extension) becomes the padding
				// size.
				return 42 + sessionId.Length
					+ ciphers.Length
					+ compression.Length 
					+ ((serverName == null && extensions == null) ? 0 : 2)    // Extensions length
                    + ((serverName == null) ? 0 : serverName.Length + 9)      // SERVER_NAME extension
					+ ((extensions == null) ? 0 : extensions.Length);         // other extensions
			}
		}

		/// <summary>
		/// Gets the version.
		/// </summary>
		public int Version {
			get { return version; }
		}

		/// <summary>
		/// Gets the random.
		/// </summary>
		/// <value>The random.</value>
		public byte[] Random {
			get { return random; }
		}

		/// <summary>
		/// Gets the SessionId.
		/// </summary>
		public byte[] SessionId {
			get { return sessionId; }
		}

		/// <summary>
		/// Validates the protocol version and cipher suite chosen by the server
		/// and gets the corresponding TLS cipher.
		/// </summary>
		/// <param name="parameters">The TLS parameters.</param>
		/// <param name="version">The desired TLS version.</param>
		/// <returns>The TLS cipher object.</returns>
		public TlsCipher GetCipher(TlsProtocolParameters parameters, TlsVersion version)
		{
	        // This is the version the server chose. It may be lower than what the client offered,
	        // but never higher, and it must be enabled locally.
	        TlsProtocol v = (TlsProtocol)parameters.ClientVersion;
	        if ((int)v != Version)
			{
				if (parameters.ClientVersion > Version)
					throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.ProtocolVersion, "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.");
		        bool enabled = false;
		        switch (v)
		        {
			        case TlsProtocol.SSL30:
				        if ((version & TlsVersion.SSL30) != 0)
					        enabled = true;
				        break;
			        case TlsProtocol.TLS10:
				        if ((version & TlsVersion.TLS10) != 0)
					        enabled = true;
				        break;
			        case TlsProtocol.TLS11:
				        if ((version & TlsVersion.TLS11) != 0)
					        enabled = true;
				        break;
			        case TlsProtocol.TLS12:
				        if ((version & TlsVersion.TLS12) != 0)
					        enabled = true;
                        break;
                    default:
                        throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.ProtocolVersion, "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.");
		        }
		        if (!enabled)
				{
					string msg = Rebex.Resources.Format("Server is trying to use {0} protocol that is not enabled at the client.", TlsCipher.GetVersionString(v));
					throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.ProtocolVersion, msg);
				}
			}

			int cId = (int)parameters.CipherSuite;
			// The SCSV only signals secure renegotiation, and 0 is a null suite. Neither may be
			// selected by a server.
			if (cId == (int)TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV || cId == 0)
				throw new TlsException(TlsAlertDescription.HandshakeFailure, "Unsupported cipher suite.");

			// The server may only pick a suite that this hello actually offered.
			if (!ContainsCipherSuite((TlsCipherSuiteId)cId))
				throw new TlsException(TlsAlertDescription.HandshakeFailure, "Unexpected cipher suite.");

			TlsCipherSuite cipherSuite = TlsCipher.GetCipher((TlsCipherSuiteId)cId);
			if (cipherSuite == TlsCipherSuite.None)
				throw new TlsException(TlsAlertDescription.HandshakeFailure, "Unsupported cipher suite.");

	        TlsCipher cipher = TlsCipher.GetCipher((TlsCipherSuiteId)cId, (int)v);
            if (cipher == null)
		        throw new TlsException(TlsAlertDescription.HandshakeFailure, "Unsupported cipher suite.");

	        const TlsCipherSuite tls12PlusCipherSuites =
				TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | 
				TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | 
				TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | 
				TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | 
				TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | 
				TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | 
				TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | 
				TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | 
				TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | 
				TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | 
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
                TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
                TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

			// The SHA-256/384, GCM and ChaCha20 suites require TLS 1.2 or later.
			if ((int)v < (int)TlsProtocol.TLS12 && (cipherSuite & tls12PlusCipherSuites) != 0)
		        throw new TlsException(TlsAlertDescription.HandshakeFailure, "Unexpected cipher suite.");

			const TlsCipherSuite insecureCipherSuites =
				TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
				TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

			// From TLS 1.1 on, export-grade and listed weak suites are rejected even if they were
			// offered.
			if ((int)v >= (int)TlsProtocol.TLS11 && ((cipherSuite & insecureCipherSuites) != 0 || cipher.Exportable))
				throw new TlsException(TlsAlertDescription.HandshakeFailure, "Unexpected cipher suite.");

			return cipher;
		}

		/// <summary>
		/// Gets the first signature scheme offered by the client that is enabled
		/// in the given parameters for the given protocol.
		/// </summary>
		/// <param name="parameters">The TLS parameters.</param>
		/// <param name="protocol">The negotiated protocol.</param>
		/// <returns>The signature scheme or <see cref="SignatureScheme.None"/> if there is no such scheme.</returns>
		public SignatureScheme GetPreferredSignatureScheme(TlsParameters parameters, TlsProtocol protocol)
		{
			// The client's order decides preference. The first offered scheme that is enabled for
			// the protocol wins.
			return FindSignatureScheme(scheme => parameters.IsSignatureSchemeEnabled(scheme, protocol) ? scheme : SignatureScheme.None, SignatureScheme.None);
		}

		/// <summary>
		/// Checks out if the given signature scheme was offered by the client.
		/// </summary>
		/// <param name="signatureScheme">Checked signature scheme.</param>
		/// <returns>true if the signature scheme was offered.</returns>
		public bool ContainsSignatureScheme(SignatureScheme signatureScheme)
		{
			return FindSignatureScheme(scheme => (scheme == signatureScheme), false);
		}

		/// <summary>
		/// Calls <see cref="Func{T,TResult}"/> function for every signature scheme offered by the client
		/// until it returns a value other than <paramref name="defaultValue"/>.
		/// </summary>
		/// <param name="func">Func to be called.</param>
		/// <param name="defaultValue">The value returned when no call of <paramref name="func"/> returned another value.</param>
		private T FindSignatureScheme<T>(Func<SignatureScheme, T> func, T defaultValue)
		{
			// The extension data starts with a 2-byte length of the scheme list. Each scheme is a
			// big-endian 2-byte code.
			byte[] data = GetExtensionItem(TlsExtensionType.SignatureAlgorithms, false).ToArray();
			if (data.Length < 2)
				return defaultValue;

			int length = 2 + (data[0] * 256 + data[1]);
			// An odd length or a length that overruns the data is treated as no schemes, not as an
			// error.
			if ((length & 1) != 0 || length > data.Length)
				return defaultValue;

			for (int cursor = 2; cursor < length; cursor += 2)
			{
				var scheme = (SignatureScheme)(data[cursor] * 256 + data[cursor + 1]);
				T result = func(scheme);
				// Equals is called on defaultValue, so defaultValue must not be null.
				if (!defaultValue.Equals(result))
					return result;
			}
			return defaultValue;
		}

        /// <summary>
        /// Gets the highest protocol version supported by both the client and the server.
        /// </summary>
        /// <param name="supported">Versions enabled at the Server. </param>
        /// <returns>highest supported version</returns>
        /// <exception cref="TlsException">The client does not support any protocol available at the server. </exception>
        public TlsProtocol GetHighestSupportedVersion(TlsVersion supported)
        {
            // Below TLS 1.2, or when the server has TLS 1.2 disabled, this picks the highest
            // legacy version that both sides allow. The client's version field is an upper bound.
            if (version <= (int) TlsProtocol.TLS11 || (supported & TlsVersion.TLS12) == 0)
            {
                // client does not know TLS 1.2
                // SupportedVersions extension allows TLS 1.2 only on client side
                // so we use TLS 1.1 if the client supports it

                if (version > (int) TlsProtocol.TLS10 && (supported & TlsVersion.TLS11) != 0)
                    return TlsProtocol.TLS11;

                if (version > (int) TlsProtocol.SSL30 && (supported & TlsVersion.TLS10) != 0)
                    return TlsProtocol.TLS10;

                if (version == (int) TlsProtocol.SSL30 && (supported & TlsVersion.SSL30) != 0)
                    return TlsProtocol.SSL30;

                throw new TlsException(TlsAlertDescription.ProtocolVersion,
                    "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
            }

            // The SupportedVersions extension is only consulted on the TLS 1.2 path. Without it,
            // the client's version field alone qualifies TLS 1.2.
            var buffer = GetExtensionItem(TlsExtensionType.SupportedVersions, false);

            if (!buffer.IsEmpty) // if the client supports SupportedVersions extension, check versions
            {
                if (buffer.Count < 2)
                    throw new TlsException(TlsAlertDescription.HandshakeFailure, "Invalid extension data.");

                // The list has a 1-byte length prefix followed by 2-byte versions, so the total
                // count must be odd and exactly match the data. For example, one version gives 3
                // bytes.
                int length = 1 + buffer[0];
                if ((length & 1) != 1 || length != buffer.Count)
                    throw new TlsException(TlsAlertDescription.HandshakeFailure, "Invalid extension data.");

                bool tls12Enabled = false;
                bool tls13Enabled = false;

                for (int cursor = 1; cursor < length; cursor += 2)
                {
                    var proto = (TlsProtocol)((buffer[cursor] << 8) + buffer[cursor + 1]);

                    if (proto == TlsProtocol.TLS12)
                        tls12Enabled = true;
                    else if (proto == TlsProtocol.TLS13)
                        tls13Enabled = true;
                }

                // if the client can't speak any mutually-supported protocol version
                if (!tls12Enabled)
                {
                    // TLS 1.3 is recognised here only so that a clearer error can be reported. It
                    // is never returned.
                    if (tls13Enabled)
                        throw new TlsException(TlsAlertDescription.ProtocolVersion,
                            "Client only supports TLS 1.3 protocol.");

                    throw new TlsException(TlsAlertDescription.ProtocolVersion,
                        "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
                }
            }

            return TlsProtocol.TLS12; // the client is compatible with TLS 1.2 or higher
        }

        /// <summary>
        /// Chceks out if the given cipher suite is enabled.
        /// </summary>
        /// <param name="cipherSuite">Checked TLS cipher suite.</param>
        /// <returns>true if the cipher suite is spupported.</returns>
        public bool ContainsCipherSuite(TlsCipherSuiteId cipherSuite)
		{
			return ContainsCipherSuite(id => (id == cipherSuite));
		}

		/// <summary>
		/// Gets the list of supported TLS cipher suites sorted in order from
		/// the highest to the lowest.
		/// </summary>
		/// <returns>the list of supported TLS cipher suite identifiers</returns>
		public Segment<ushort> GetCipherSuites()
		{
			var list = new List<ushort>();
			// Returning false keeps the walk going, so every offered ID is collected in wire
			// order.
			ContainsCipherSuite(id => { list.Add((ushort) id); return false; });
			return ArraySegmentFactory.FromArray(list.ToArray());
		}

		/// <summary>
		/// Calls <see cref="Func{T,TResult}"/> function for every supported TLS cipher suite
		/// until it returns <c>true</c>.
		/// </summary>
		/// <param name="func">Func to be called.</param>
		/// <returns><c>true</c> if at least one call of <paramref name="func"/> returned <c>true</c>.</returns>
		private bool ContainsCipherSuite(Func<TlsCipherSuiteId, bool> func)
		{
			// ciphers is an array of TLS cipher suite IDs (each of them takes two bytes)
			for (int i = 0; i < ciphers.Length; i += 2)
			{
				// Suite IDs are big-endian pairs. ciphers is expected to have even length, and the
				// parser and builder both ensure this.
				TlsCipherSuiteId cId = (TlsCipherSuiteId)((ciphers[i] << 8) + ciphers[i + 1]);
				if (func(cId))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the renegotiation_info extension data sent by the client, or its empty form
		/// if the client signalled secure renegotiation using the SCSV cipher suite.
		/// </summary>
		/// <returns>A byte array containing the extension data or null if secure renegotiation was not signalled.</returns>
		public byte[] GetRenegotiationInfo()
		{
			var extension = GetExtensionItem(TlsExtensionType.RenegotiationInfo, false);
			// A real renegotiation_info extension takes priority over the SCSV.
			if (!extension.IsEmpty)
				return extension.ToArray();

		    // The SCSV scan result is cached. The constructor presets it when the SCSV was added.
		    if (_SecureRenegotiation == null)
		        _SecureRenegotiation = ContainsCipherSuite(TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV);

		    // A single zero byte is an empty renegotiation_info, that is, a zero-length
		    // renegotiated_connection.
		    return _SecureRenegotiation.Value ? new byte[1] : null;
		}

        /// <summary>
        /// Determines whether the client sent the extended_master_secret extension with empty data.
        /// </summary>
        public bool HasExtendedMasterSecret()
        {
            var extension = GetExtensionItem(TlsExtensionType.ExtendedMasterSecret, true);

            // The item here includes its 2-byte length prefix. Two zero bytes therefore means the
            // extension was present with an empty body, as required.
            return extension.Length == 2 && extension[0] == 0 && extension[1] == 0;
        }

        #region Serialization

        /// <summary>
        /// Writes the Client Hello message into a byte array.
        /// </summary>
        /// <param name="buffer">A byte array.</param>
        /// <param name="offset">The position in <paramref name="buffer"/> where to begin writing.</param>
        public override void WriteTo(byte[] buffer, int offset)
		{ 
			//	Client Hello

			int padLen = Length - BodyLength;
			if (padLen > 0 && serverName == null && extensions == null)
				padLen -= 2;

			// The base class writes the 4-byte handshake header. The version follows at offset +
			// 4.
			base.WriteTo(buffer, offset);

			buffer[offset + 4] = (byte)((this.version >> 8) & 0xFF);
			buffer[offset + 5] = (byte)(this.version & 0xFF);

			offset += 6;

			random.CopyTo(buffer, offset);
			offset += random.Length;

			buffer[offset] = (byte)sessionId.Length;
			sessionId.CopyTo(buffer, offset + 1);
			offset += 1 + sessionId.Length;

			buffer[offset] = (byte)(ciphers.Length >> 8);
			buffer[offset + 1] = (byte)(ciphers.Length & 0xFF);
			ciphers.CopyTo(buffer, offset + 2);
			offset += 2 + ciphers.Length;

			buffer[offset] = (byte)compression.Length;
			compression.CopyTo(buffer, offset + 1);
			offset += 1 + compression.Length;

			// "extensions" are specified in RFC 3546
			if (serverName != null || extensions != null || padLen > 0)
			{
				int extLen = ((serverName == null) ? 0 : serverName.Length + 9);
				extLen += (extensions == null) ? 0 : extensions.Length;

				// The padding extension is counted in the extensions length even though it is
				// written last.
				if (padLen > 0)
					extLen += padLen;

				buffer[offset] = (byte)(extLen >> 8);
				buffer[offset + 1] = (byte)(extLen & 0xFF);
				offset += 2;
			}

            //	Extension server_name	(http://tools.ietf.org/html/rfc6066#page-6)
            //
            //	uint8 NameType;
            //	opaque HostName<1..2^16-1>;

            if (serverName != null)
            {
                int len = serverName.Length;

                buffer[offset] = 0x00;
                buffer[offset + 1] = (byte)TlsExtensionType.ServerName;

                // The extension data length is the name plus 5 bytes: a 2-byte list length, a
                // 1-byte name type and a 2-byte name length.
                buffer[offset + 2] = (byte)((len + 5) >> 8);
                buffer[offset + 3] = (byte)((len + 5) & 0xFF);

                // The server name list length is the name plus 3 bytes.
                buffer[offset + 4] = (byte)((len + 3) >> 8);
                buffer[offset + 5] = (byte)((len + 3) & 0xFF);

                // Name type 0 is host_name.
                buffer[offset + 6] = 0x00;

                buffer[offset + 7] = (byte)(len >> 8);
                buffer[offset + 8] = (byte)(len & 0xFF);

                serverName.CopyTo(buffer, offset + 9);

                offset += 9 + serverName.Length;
            }

            //	Other extensions (raw encoded data)

            if (extensions != null)
            {
                extensions.CopyTo(buffer, offset);
                offset += extensions.Length;
            }

            // Padding goes after all other extensions and fills exactly padLen bytes, so the
            // message reaches Length.
            if (padLen > 0)
            {
                using (BufferWriter writer = BufferWriterFactory.Default.Create(ArraySegmentFactory.Create(buffer, offset)))
                {
                    TlsPadding.WritePaddingExtension(writer, padLen);
                }
            }
		}

		/// <summary>
		/// Parses the SSL 2.0 compatible hello. Its fields use 2-byte lengths and 3-byte cipher
		/// specs, and there are no compression methods or extensions.
		/// </summary>
		private void ReadFrom(byte[] buffer, int start, int count)
		{
			//	SSL 2.0 compatible Client Hello
			//
			//		uint8 msg_type;
			//		Version version;
			//		uint16 cipher_spec_length;
			//		uint16 session_id_length;
			//		uint16 challenge_length;
			//		V2CipherSpec cipher_specs[cipher_spec_length];
			//		opaque session_id[session_id_length];
			//		opaque challenge[challenge_length];

			if (count < 9)
				throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello"));

			version = ((buffer[start + 1] << 8) + buffer[start + 2]);

			int cipherSpecLength = ((buffer[start + 3] << 8) + buffer[start + 4]);
			int sessionIdLength = ((buffer[start + 5] << 8) + buffer[start + 6]);
			int challengeLength = ((buffer[start + 7] << 8) + buffer[start + 8]);

			// Each V2 cipher spec takes exactly 3 bytes, and all three variable parts must fit in
			// count.
			if ((cipherSpecLength % 3) != 0 || 9 + cipherSpecLength + sessionIdLength + challengeLength > count)
				throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello"));

			// Ciphers - only the specs usable with TLS (starting with a zero byte) are kept

			MemoryStream cipherStream = new MemoryStream();
			int offset = start + 9;
			for (int i = 0; i < cipherSpecLength; i += 3)
			{
				// A leading zero byte marks a spec that maps to a 2-byte TLS suite ID. Any other
				// spec is dropped.
				if (buffer[offset] == 0)
				{
					cipherStream.WriteByte(buffer[offset + 1]);
					cipherStream.WriteByte(buffer[offset + 2]);
				}
				offset += 3;
			}
			ciphers = cipherStream.ToArray();

			// Session ID

			sessionId = new byte[sessionIdLength];
			Array.Copy(buffer, offset, sessionId, 0, sessionIdLength);
			offset += sessionIdLength;

			// Random - the challenge is right-aligned

			random = new byte[32];
			// A shorter challenge is right-aligned into the 32-byte random with leading zeros. A
			// longer one keeps only its last 32 bytes.
			if (challengeLength > 0)
			{
				if (challengeLength <= 32)
					Array.Copy(buffer, offset, random, 32 - challengeLength, challengeLength);
				else
					Array.Copy(buffer, offset + challengeLength - 32, random, 0, 32);
			}

			// Compression methods

			compression = new byte[0];
		}

        #endregion Serialization

        #region Constructors

        /// <summary python="deserialization_constructor">
        /// Initializes a new instance of the <see cref="ClientHello" /> class based on a byte array.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="start">The start.</param>
        /// <param name="count">The number of bytes to read.</param>
        public ClientHello(byte[] buffer, int start, int count) : base(HandshakeType.ClientHello)
		{
			// In the current format this byte is the top byte of the 3-byte handshake length,
			// which stays below 2 for any body under 128 KiB. In the SSL 2.0 compatible format it
			// holds the major version, which is at least 2.
			if (buffer[start + 1] >= 2) // SSL 2.0 compatible format
			{
				ReadFrom(buffer, start, count); 
				return;
			}

			if (count < 42)
				throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello"));

			// The 42 minimum covers the header, version, random, session ID length byte, and the
			// smallest cipher and compression prefixes.
			if (buffer[38 + start] < 0 || buffer[38 + start] > 32 || count - buffer[38 + start] - 42 < 0)
				throw new TlsException(TlsAlertDescription.DecodeError, "Message with invalid SessionID.");

			int end = start + count;

			// skip the handshake type and length, we know it is ClientHello message type

			// Version
			version = (buffer[start + 4] << 8) + buffer[start + 5];
 
			// Random
			random = new byte[32];
			Array.Copy(buffer, start + 6, random, 0, 32);

			// Session ID
			start += 38;
			int length = buffer[start];
			sessionId = new byte[length];
			start++;
			if (length > 0)
			{
				Array.Copy(buffer, start, sessionId, 0, length);
				start += length;
			}


			// Ciphers

			length = ((buffer[start] << 8) + buffer[start + 1]);
			ciphers = new byte[length];			
			start += 2;
			// The extra byte requires the compression length prefix to be present after the cipher
			// list.
			if ((length & 1) != 0 || end < start + length + 1)
				throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello"));
			if (length > 0)
			{
				Array.Copy(buffer, start, ciphers, 0, length);
				start += length;
			}


			// Compression methods

			length = buffer[start];
			compression = new byte[length];
			start++;
			if (end < start + length)
				throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello"));
			if (length > 0)
			{
				Array.Copy(buffer, start, compression, 0, length);
				start += length;
			}

			// Extensions

			if (end >= start + 2)
			{
				length = ((buffer[start] << 8) + buffer[start + 1]);
				start += 2;
				if (end < start + length)
					throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello"));

				extensions = new byte[length];
				Array.Copy(buffer, start, extensions, 0, length);

				start += length;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientHello"/> class
		/// by given version and ciphers list.
		/// </summary>
		/// <param name="version">The version.</param>
		/// <param name="ciphers">The ciphers.</param>
		/// <param name="secureRenegotiation">The flag to use extra SSL signalling cipher for secure renegotiation.</param>
        /// <param name="sessionId">The session identifier.</param>
		public ClientHello(TlsProtocol version, TlsCipherSuite ciphers, bool secureRenegotiation, TlsParameters parameters,
                           byte[] sessionId, string serverName, byte[] ecPointFormats, bool forceNoPadding = false)
            : base(HandshakeType.ClientHello)
		{
		    // Padding is only applied when building a TLS 1.2 hello that has neither the option
		    // nor the flag disabling it.
		    desiredLength = version == TlsProtocol.TLS12 && !forceNoPadding 
                            && ((parameters.Options & TlsOptions.DisableClientHelloPadding) == 0) ? parameters.PadClientHelloTo : -1;

            this.version = (int)version;

			// UNIX time (seconds since 01.01.1970)
			TimeSpan unixTime = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1));
			long seconds = (long)unixTime.TotalSeconds;

			// Random
			random = CryptoHelper.GetRandomBytes(32);
			// The first four random bytes carry the big-endian UNIX time in seconds, truncated to
			// 32 bits.
			random[0] = (byte)((seconds >> 24) & 0xFF);
			random[1] = (byte)((seconds >> 16) & 0xFF);
			random[2] = (byte)((seconds >> 8) & 0xFF);
			random[3] = (byte)(seconds & 0xFF);

			// Session ID - needed for session resumption
			if (sessionId == null)
				this.sessionId = new byte[0];
			else
				this.sessionId = sessionId;

			// Ciphers
			ICollection<TlsCipherSuite> preferredSuites = parameters.GetPreferredSuites();
			// The suites are written in the order returned by the filter, which is the order the
			// server will see as the client's preference.
			ICollection<TlsCipherSuite> cipherSuites = TlsCipher.FilterSuites(ciphers, preferredSuites);
			
            MemoryStream cipherStream = new MemoryStream();
			foreach (TlsCipherSuite cipher in cipherSuites)
			{
			    int cipherId = (int)TlsCipher.GetId(cipher);
                cipherStream.WriteByte((byte)(cipherId >> 8));
				cipherStream.WriteByte((byte)(cipherId & 0xFF));
			}

			// cipher suite extension for secure renegotiation (RFC 5746)
			if (secureRenegotiation && (int) version >= (int) TlsProtocol.TLS10)
			{
                const int suiteId = (int) TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV;

                cipherStream.WriteByte((byte)(suiteId >> 8));
				cipherStream.WriteByte((byte)(suiteId & 0xFF));

				_SecureRenegotiation = true;
			}

			// The single zero byte means only the null compression method is offered.
			this.ciphers = cipherStream.ToArray();

			// compression
			this.compression = new byte[1]; // no compression

			// extensions (RFC 3546)

			if ((int) version >= (int) TlsProtocol.TLS10)
			{
                //  extension SERVER_NAME (http://tools.ietf.org/html/rfc6066#page-6)

                if (!string.IsNullOrEmpty(serverName))
                {
                    // The host name is sent as ASCII. An empty name sends no server_name
                    // extension.
                    this.serverName = EncodingTools.ASCII.GetBytes(serverName);
                }

                //	other extensions (raw encoded data)

				if (ecPointFormats != null && ecPointFormats.Length > 0)
				{
					// These bytes are written verbatim after server_name, so they must already be
					// complete encoded extensions.
					this.extensions = ecPointFormats;
				}
			}
		}

        #endregion Constructors

        #region TLS 1.3+ Extensions

        /// <summary>
        /// Gets the Application Layer Protocol Negotiation protocols offered by the client if such extension was sent.
        /// </summary>
        public ISegment<string> GetALPN()
        {
            var alpnData = GetExtensionItem(TlsExtensionType.ApplicationLayerProtocolNegotiation, true);
            if (alpnData.IsEmpty)
                return Segment<string>.Empty;

            try
            {
                var des = Tls13Serializer.Deserialize(Tls13StructureType.ProtocolNameList, alpnData, Tls13HandshakeContext.ClientHello).As<ProtocolNameList>();
                // An ALPN extension that is present but carries no names is an illegal parameter,
                // not an empty result.
                if (!des.IsValid || des.Value.IsEmpty)
                    throw new TlsException(TlsAlertDescription.IllegalParameter, Rebex.Resources.FormatString("ClientHello.ApplicationLayerProtocolNegotiation extension is invalid."));

                return des.Value;
            }
            catch (Tls13.Tls13Exception)
            {
                // Decoding failures map to decode_error. Semantic problems above keep
                // illegal_parameter.
                throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello.ApplicationLayerProtocolNegotiation extension"));
            }
        }

        /// <summary>
        /// If the list contains more than one name or any name is unrecognized, 
        /// the server must fail with the illegal_parameter alert.
        /// </summary>
        public string GetHostName()
        {
            var snData = GetExtensionItem(TlsExtensionType.ServerName, true);
            if (snData.IsEmpty)
                return null;

            try
            {
                var des = Tls13Serializer.Deserialize(Tls13StructureType.ServerNameList, snData, Tls13HandshakeContext.ClientHello).As<ServerNameList>();
                // Exactly one valid name is accepted. Several names, or an invalid list, fail with
                // illegal_parameter.
                if (des.HasMultipleNames() || !des.IsValid)
                    throw new TlsException(TlsAlertDescription.IllegalParameter, Rebex.Resources.FormatString("ClientHello.ServerName extension is invalid."));

                return (string)des.Names[0];
            }
            catch (Tls13.Tls13Exception)
            {
                throw new TlsException(TlsAlertDescription.DecodeError, Rebex.Resources.Format("Invalid {0} message.", "ClientHello.ServerName extension"));
            }
        }

        #endregion
    }
}
