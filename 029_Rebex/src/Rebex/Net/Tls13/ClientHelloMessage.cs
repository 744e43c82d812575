using Rebex.IO;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using ExtensionKind = global::ipksn.ExtensionKind;

namespace Rebex.Net.Tls13
{
    // https://tools.ietf.org/html/rfc5246#section-7.4.1

    // uint8 SessionID<0..32>;
    // CipherSuite cipher_suites<2..2^16-2>;
    // CompressionMethod compression_methods<1..2^8-1>;
    // Extension extensions<0..2^16-1>;
    /// <summary>
    /// The TLS <see cref="HandshakeType.ClientHello"/> message.
    /// The first in a series of messages that initiate TLS protocol.
    /// Implements reading from a buffer and writing to a buffer.
    /// </summary>
    internal class ClientHelloMessage : HandshakeMessage
    {
        // specified version
        private int version;

        // client random data
        private byte[] random;

        // session id
        private byte[] session;

        // list of supported cipher suites
        private byte[] suites;

        // collection of compression methods
        private byte[] methods;

        // server name to be sent in the server_name extension
        private byte[] serverName;

        /// <summary>
        /// Gets a value indicating whether the packet contains EmptyRenegotiationInfoSCSV.
        /// </summary>
        private bool? containsEmptyRenegotiationInfoScsv;

        // minimal size of the message (-1 if no padding is required)
        private readonly int extensionsMinSizeInBytes;

        #region Properties

        /// <summary>
        /// Gets the length of the message including padding.
        /// </summary>
        public override int Length
        {
            get
            {
                // The padding extension cannot be shorter than its 4 byte header (6 with the
                // extensions length when no other extension is present), so a message just short
                // of the minimum overshoots it. For example, with a minimum of 512 and 510 bytes
                // unpadded, the result is 514 (516 with no other extension), not 512.
                var length = UnpaddedLength;
                if (length >= extensionsMinSizeInBytes)
                    return length;

                // padding extension needs at least 4 bytes, plus the 2 byte extensions block
                // length when no other extension is present
                var paddedLength = length + 4 + (serverName == null && extensions == null ? 2 : 0);
                return Math.Max(extensionsMinSizeInBytes, paddedLength);
            }
        }

        /// <summary>
        /// Gets the length of the message without padding.
        /// </summary>
        public int UnpaddedLength
        {
            get
            {
                // 42 is the fixed part: 4 byte handshake header, 2 byte version, 32 byte random, 1
                // byte session length, 2 byte suites length and 1 byte methods length. The 2 is
                // the extensions block length, written only when there is something in that block.
                // The server name adds 9 bytes of headers before the name.
                return 42 + session.Length + suites.Length + methods.Length +
                    (serverName == null && extensions == null ? 0 : 2) +
                    (serverName == null ? 0 : serverName.Length + 9) +
                    (extensions == null ? 0 : extensions.Length);
            }
        }

        public int Version => version;

        public byte[] Random => random;

        public byte[] SessionId => session;

        #endregion

        #region Update methods

        public TlsCipherSuiteManager CheckServerHello(Packet packet, ProtocolVersionFlags versions)
        {
            // The ServerHello may carry a lower version than the one offered, but only a version
            // that this client has enabled. A higher version is always fatal.
            var version = (ProtocolVersion) packet.Version;

            if ((int) version != Version)
            {
                // The incompatible version violates the specification of the Change Cipher Spec protocol,
                // so fatal TLS errors are produced.
                if (packet.Version > Version)
                    throw new TlsException(AlertLevel.Fatal, AlertDescription.ProtocolVersion, "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.", null);

                var b = false;

                switch (version)
                {
                    case ProtocolVersion.Ssl30:
                        if ((versions & ProtocolVersionFlags.Ssl30) != 0)
                            b = true;
                        break;

                    case ProtocolVersion.Tls10:
                        if ((versions & ProtocolVersionFlags.Tls10) != 0)
                            b = true;
                        break;

                    case ProtocolVersion.Tls11:
                        if ((versions & ProtocolVersionFlags.Tls11) != 0)
                            b = true;
                        break;
                    case ProtocolVersion.Tls12:
                        if ((versions & ProtocolVersionFlags.Tls12) != 0)
                            b = true;
                        break;
                    default:
                        throw new TlsException(AlertLevel.Fatal, AlertDescription.ProtocolVersion, "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.", null);
                }

                if (!b)
                {
                    var message = string.Format("Server is trying to use {0} protocol that is not enabled at the client.", TlsCipherSuiteManager.ConvertVersionToString(version));
                    throw new TlsException(AlertLevel.Fatal, AlertDescription.ProtocolVersion, message, null);
                }
            }

            // get selected cipher
            var cipher = (TlsCipherSuiteId) packet.CipherSuite;
            // Neither the signalling value nor a zero suite is a real cipher suite, even though
            // the signalling value is present in the offered list.
            if (cipher == TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV || cipher == 0)
                throw new TlsException(AlertDescription.HandshakeFailure, "Unsupported cipher suite.");

            // chosen cipher must be one which we offered
            if (!ContainsCipherSuite(cipher))
                throw new TlsException(AlertDescription.HandshakeFailure, "Unexpected cipher suite.");

            // check if it is supported by TLS module
            var suite = TlsCipherSuiteManager.GetSuite(cipher);
            // Zero means the ID has no flag in TlsCipherSuite, so the version masks below could
            // not check it.
            if (suite == 0)
                throw new TlsException(AlertDescription.HandshakeFailure, "Unsupported cipher suite.");

            // get cipher entry for selected cipher
            var entry = TlsCipherSuiteManager.FindCipherEntry(cipher, (int) version);
            if (entry == null)
                throw new TlsException(AlertDescription.HandshakeFailure, "Unsupported cipher suite.");

            // cipher is not suitable for current protocol version?

            // in SSL 3.0, TLS 1.0 and TLS 1.1 one may not use:
            if (version < ProtocolVersion.Tls12 && (suite & (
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
                TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
                )) != 0)
            {
                throw new TlsException(AlertDescription.HandshakeFailure, "Unexpected cipher suite.");
            }

            // TLS 1.1 and 1.2 do not support export ciphers, MD5, single-DES CBC, etc.
            if (version >= ProtocolVersion.Tls11)
            {
                // Anonymous suites are rejected together with the weak ones from TLS 1.1 upward,
                // but they remain acceptable for SSL 3.0 and TLS 1.0.
                if ((suite & (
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
                    TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
                    )) != 0 || entry.IsAnonymous)
                {
                    throw new TlsException(AlertDescription.HandshakeFailure, "Unexpected cipher suite.");
                }
            }

            return entry;
        }

        /// <summary>
        /// Searches the client's supported groups for the first curve supported by the specified parameters.
        /// </summary>
        /// <param name="parameters">The TLS parameters.</param>
        /// <param name="protocolVersion">The negotiated TLS version.</param>
        /// <returns>
        /// The first supported curve; <see cref="SupportedCurveId.None"/> otherwise.
        /// </returns>
        public SupportedCurveId SearchForSupportedCurveId(TlsParameters parameters, ProtocolVersion protocolVersion)
        {
            // None is the default, so returning None for an unsupported curve moves the search on.
            // The client's preference order decides which curve wins.
            return TestSupportedCurves(curveId =>
            {
                if (!parameters.IsCurveSupported(curveId, protocolVersion))
                    return SupportedCurveId.None;

                return curveId;
            }, SupportedCurveId.None);
        }

        /// <summary>
        /// Tests if the curve is present in the client's supported groups.
        /// </summary>
        /// <param name="curveId">ID of the tested curve.</param>
        /// <returns>
        /// <c>true</c> if the curve is present; <c>false</c> otherwise.
        /// </returns>
        public bool ContainsSupportedCurve(SupportedCurveId curveId) => TestSupportedCurves(value => value == curveId, false);

        /// <summary>
        /// Returns the first result of the callback for the client's supported groups that differs from the default value.
        /// </summary>
        /// <param name="testCallback">Test callback.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The first non-default result of the callback; <paramref name="defaultValue"/> otherwise.</returns>
        private T TestSupportedCurves<T>(Func<SupportedCurveId, T> testCallback, T defaultValue)
        {
            // Layout is a 2 byte list length followed by 2 byte group IDs. A missing or malformed
            // extension gives the default rather than an error, so the caller sees "no common
            // curve".
            var data = GetExtension(TlsExtensionType.SupportedGroups, false).ToArray();
            if (data.Length < 2)
                return defaultValue;

            // end includes the 2 byte prefix, so an odd list length gives an odd end and is
            // rejected. For example, data 00 04 00 17 00 18 gives end = 6 and tests the groups
            // 0x0017 and 0x0018.
            var end = 2 + (data[0] * 256 + data[1]);
            if ((end & 1) != 0 || end > data.Length)
                return defaultValue;

            for (var i = 2; i < end; i += 2)
            {
                var curveId = (SupportedCurveId) (data[i] * 256 + data[i + 1]);
                var result = testCallback(curveId);
                if (!defaultValue.Equals(result))
                    return result;
            }

            return defaultValue;
        }

        public ProtocolVersion SearchForSupportedServerHelloVersion(ProtocolVersionFlags versions)
        {
            // Below TLS 1.2, or when TLS 1.2 is disabled here, choose the highest enabled version
            // that is not above the client's version. SSL 3.0 needs an exact match, because
            // anything above it is already covered by the TLS 1.0 branch.
            if (version <= (int) ProtocolVersion.Tls11 || (versions & ProtocolVersionFlags.Tls12) == 0)
            {
                if (version > (int) ProtocolVersion.Tls10 && (versions & ProtocolVersionFlags.Tls11) != 0)
                    return ProtocolVersion.Tls11;

                if (version > (int) ProtocolVersion.Ssl30 && (versions & ProtocolVersionFlags.Tls10) != 0)
                    return ProtocolVersion.Tls10;

                if (version == (int) ProtocolVersion.Ssl30 && (versions & ProtocolVersionFlags.Ssl30) != 0)
                    return ProtocolVersion.Ssl30;

                throw new TlsException(AlertDescription.ProtocolVersion, "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
            }

            // supported_versions extension
            var data = GetExtension(TlsExtensionType.SupportedVersions, false);
            if (!data.IsEmpty)
            {
                if (data.Count < 2)
                    throw new TlsException(AlertDescription.HandshakeFailure, "Invalid extension data.");

                // Layout is a 1 byte list length followed by 2 byte versions, so the whole
                // extension length must be odd. For example, 04 03 04 03 03 gives end = 5 and
                // lists TLS 1.3 and TLS 1.2.
                var end = 1 + data[0];
                if ((end & 1) != 1 || end != data.Count)
                    throw new TlsException(AlertDescription.HandshakeFailure, "Invalid extension data.");

                var tls12 = false;
                var tls13 = false;
                for (var i = 1; i < end; i += 2)
                {
                    var value = (ProtocolVersion) (data[i] * 256 + data[i + 1]);
                    if (value == ProtocolVersion.Tls12)
                        tls12 = true;
                    else if (value == ProtocolVersion.Tls13)
                        tls13 = true;
                }

                // A client that lists supported_versions without TLS 1.2 is refused, even if its
                // legacy version field says TLS 1.2. TLS 1.3 gets its own message.
                if (!tls12)
                {
                    if (tls13)
                        throw new TlsException(AlertDescription.ProtocolVersion, "Client only supports TLS 1.3 protocol.");

                    throw new TlsException(AlertDescription.ProtocolVersion, "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
                }
            }

            return ProtocolVersion.Tls12;
        }

        /// <summary>
        /// Tests if the cipher suite is present in <see cref="suites"/>.
        /// </summary>
        /// <param name="id">ID of the tested cipher suite.</param>
        /// <returns>
        /// <c>true</c> if the cipher suite is present; <c>false</c> otherwise.
        /// </returns>
        public bool ContainsCipherSuite(TlsCipherSuiteId id) => TestCipherSuites(value => value == id);

        /// <summary>
        /// Gets the IDs of all offered cipher suites.
        /// </summary>
        /// <returns>The offered cipher suite IDs.</returns>
        public ReadOnlyArray<ushort> GetCipherSuites()
        {
            var list = new List<ushort>();
            TestCipherSuites(value =>
            {
                list.Add((ushort) value);
                return false;
            });
            return ArrayViews.Create(list.ToArray());
        }

        /// <summary>
        /// Tests if one of the cipher suites is acceptable by supplied test callback.
        /// </summary>
        /// <param name="testCallback">Test callback.</param>
        /// <returns>
        /// <c>true</c> if one of the cipher suites is acceptable for test callback; <c>false</c> otherwise.
        /// </returns>
        private bool TestCipherSuites(Func<TlsCipherSuiteId, bool> testCallback)
        {
            // Assumes suites has an even length. The parsers only copy whole two byte pairs,
            // except the non-legacy reader, which copies the declared length as it stands.
            for (var i = 0; i < suites.Length; i += 2)
            {
                var value = (TlsCipherSuiteId) ((suites[i] << 8) + suites[i + 1]);
                if (testCallback(value))
                    return true;
            }

            return false;
        }

        #endregion

        #region Other methods

        public byte[] GetRenegotiationInfo()
        {
            // A renegotiation_info extension takes precedence. The signalling suite counts as an
            // empty renegotiation_info, which is a single zero length byte. A null result means
            // renegotiation support was not indicated.
            var extension = GetExtension(TlsExtensionType.RenegotiationInfo, false);
            if (!extension.IsEmpty)
                return extension.ToArray();

            // Computed lazily and cached, because parsed messages do not set this flag while the
            // constructor for outgoing messages does.
            if (!containsEmptyRenegotiationInfoScsv.HasValue)
                containsEmptyRenegotiationInfoScsv = ContainsCipherSuite(TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV);

            if (containsEmptyRenegotiationInfoScsv.Value)
                return new byte[1];

            return null;
        }

        public bool GetRenegotiationExtension()
        {
            var extension = GetExtension(TlsExtensionType.RenegotiatedConnection, true);
            // True only for extension data of exactly two zero bytes.
            return extension.Length == 2 && extension[0] == 0x00 && extension[1] == 0x00;
        }

        #endregion

        #region Write methods

        public override void Write(byte[] buffer, int offset)
        {
            // calculate padding length
            var paddingLength = Length - UnpaddedLength;
            if (paddingLength > 0 && serverName == null && extensions == null)
                paddingLength -= 2;

            // handshake header
            base.Write(buffer, offset);

            // version
            buffer[offset + 4] = (byte) ((version >> 8) & 0xFF);
            buffer[offset + 5] = (byte) ((version >> 0) & 0xFF);
            offset += 6;

            // random
            random.CopyTo(buffer, offset);
            offset += random.Length;

            // session id
            buffer[offset] = (byte) session.Length;
            session.CopyTo(buffer, offset + 1);
            offset += 1 + session.Length;

            // cipher suites
            buffer[offset] = (byte) (suites.Length >> 8);
            buffer[offset + 1] = (byte) (suites.Length >> 0);
            suites.CopyTo(buffer, offset + 2);
            offset += 2 + suites.Length;

            // compression methods
            buffer[offset] = (byte) methods.Length;
            methods.CopyTo(buffer, offset + 1);
            offset += 1 + methods.Length;

            // TLS extensions (length + values)
            if ((serverName != null) || (extensions != null) || (paddingLength > 0))
            {
                // This is the same sum as UnpaddedLength minus the fixed and the 2 byte prefix,
                // plus padding. It must stay in step with Length, or the declared block size will
                // not match the bytes written.
                var extensionsWithServerNameSize =
                    (serverName != null ? serverName.Length + 9 : 0) +
                    (extensions != null ? extensions.Length : 0) +
                    paddingLength;

                // lengths
                buffer[offset] = (byte) (extensionsWithServerNameSize >> 8);
                buffer[offset + 1] = (byte) (extensionsWithServerNameSize >> 0);
                offset += 2;

                // server name
                if (serverName != null)
                {
                    var count = serverName.Length;

                    // server_name extension type
                    buffer[offset] = 0;
                    buffer[offset + 1] = 0;
                    buffer[offset + 2] = (byte) ((count + 5) >> 8);
                    buffer[offset + 3] = (byte) ((count + 5) >> 0);
                    buffer[offset + 4] = (byte) ((count + 3) >> 8);
                    buffer[offset + 5] = (byte) ((count + 3) >> 0);
                    buffer[offset + 6] = 0;
                    buffer[offset + 7] = (byte) (count >> 8);
                    buffer[offset + 8] = (byte) (count >> 0);

                    serverName.CopyTo(buffer, offset + 9);
                    offset += 9 + serverName.Length;
                }

                // other extensions
                if (extensions != null)
                {
                    extensions.CopyTo(buffer, offset);
                    offset += extensions.Length;
                }

                // padding
                if (paddingLength > 0)
                {
                    // Padding goes last so that it fills the remaining gap exactly up to Length.
                    using (var stream = MemoryStreamPool.Default.Create(ArrayViews.Slice(buffer, offset)))
                    {
                        TlsExtensionWriter.WritePadding(stream, paddingLength);
                    }
                }
            }
        }


        /// <summary>
        /// Reads the message data in the SSL 2.0 compatible format from the specified buffer.
        /// </summary>
        /// <param name="buffer">The source buffer from which to read.</param>
        /// <param name="offset">The location in the source buffer from which to begin reading.</param>
        /// <param name="count">The maximal number of bytes available for reading.</param>
        private void ClientHelloMessageLegacy(byte[] buffer, int offset, int count)
        {
            // A 9 byte fixed header: length-related byte, 2 byte version, then three 2 byte
            // lengths for suites, session and challenge.
            if (count < 9)
                throw new TlsException(AlertDescription.DecodeError, $"Invalid {nameof(HandshakeType.ClientHello)} message.");

            // Read the version of packet used by client.
            version = (buffer[offset + 1] << 8) + buffer[offset + 2];

            // Get sizes of variable-length arrays.
            var suitesSize = (buffer[offset + 3] << 8) + buffer[offset + 4];
            var sessionSize = (buffer[offset + 5] << 8) + buffer[offset + 6];
            var challengeSize = (buffer[offset + 7] << 8) + buffer[offset + 8];

            // Legacy cipher specs are 3 bytes each, and all three blocks must fit within count.
            if ((suitesSize % 3) != 0 || 9 + suitesSize + sessionSize + challengeSize > count)
                throw new TlsException(AlertDescription.DecodeError, $"Invalid {nameof(HandshakeType.ClientHello)} message.");

            // Parse cipher suites.
            var cipherSuites = new MemoryStream();
            var cipherOffset = offset + 9;

            for (var i = 0; i < suitesSize; i += 3)
            {
                // Only specs with a zero first byte map to 2 byte TLS suite IDs. Other legacy
                // specs are dropped.
                if (buffer[cipherOffset] == 0)
                {
                    cipherSuites.WriteByte(buffer[cipherOffset + 1]);
                    cipherSuites.WriteByte(buffer[cipherOffset + 2]);
                }

                cipherOffset += 3;
            }

            suites = cipherSuites.ToArray();

            // copy block with variable length - session
            session = new byte[sessionSize];

            System.Array.Copy(buffer, cipherOffset, session, 0, sessionSize);

            cipherOffset += sessionSize;

            // 32 bytes of random data.
            random = new byte[32];

            // not zero length
            if (challengeSize > 0)
            {
                // challenge not longer than the random data is right-aligned, a longer one is truncated
                if (challengeSize <= 32)
                    System.Array.Copy(buffer, cipherOffset, random, 32 - challengeSize, challengeSize);
                else
                    System.Array.Copy(buffer, cipherOffset + challengeSize - 32, random, 0, 32);
            }

            cipherOffset += challengeSize;

            // no compression methods
            methods = new byte[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloMessage"/> class by reading from the specified buffer.
        /// </summary>
        /// <param name="buffer">The source buffer from which to read.</param>
        /// <param name="offset">The location in the source buffer from which to begin reading.</param>
        /// <param name="count">The maximal number of bytes available for reading.</param>
        public ClientHelloMessage(byte[] buffer, int offset, int count)
            : base(HandshakeType.ClientHello)
        {
            // SSL 2.0 compatible message
            if (buffer[offset + 1] >= 2)
            {
                ClientHelloMessageLegacy(buffer, offset, count);
                return;
            }

            // 42 is the smallest possible message: the fixed fields plus empty session, suites and
            // methods.
            if (count < 42)
                throw new TlsException(AlertDescription.DecodeError, $"Invalid {nameof(HandshakeType.ClientHello)} message.");

            var sessionLength = buffer[38 + offset];
            // The minimum check folds in the session ID length, but the suites and methods lengths
            // are checked against end only as they are read.
            if ((sessionLength < 0) || (sessionLength > 32) || ((count - sessionLength - 42) < 0))
                throw new TlsException(AlertDescription.DecodeError, "Message with invalid SessionID.");

            var end = offset + count;
            version = (buffer[offset + 4] << 8) + buffer[offset + 5];

            // copy random
            random = new byte[32];
            System.Array.Copy(buffer, offset + 6, random, 0, 32);
            offset += 38;

            // copy block with variable length - session
            var n = buffer[offset];
            session = new byte[n];
            offset += 1;

            if (n > 0)
            {
                System.Array.Copy(buffer, offset, session, 0, n);
                offset += n;
            }

            // copy block with variable length - suites
            var size = (buffer[offset] << 8) + buffer[offset + 1];
            offset += 2;

            // The + 1 reserves the compression length byte, so reading it below stays inside the
            // buffer.
            if (end < offset + size + 1)
                throw new TlsException(AlertDescription.DecodeError, $"Invalid {nameof(HandshakeType.ClientHello)} message.");

            suites = new byte[size];

            if (size > 0)
            {
                System.Array.Copy(buffer, offset, suites, 0, size);
                offset += size;
            }

            // copy block with variable length - compression methods
            size = buffer[offset];
            offset += 1;

            if (end < offset + size)
                throw new TlsException(AlertDescription.DecodeError, $"Invalid {nameof(HandshakeType.ClientHello)} message.");

            methods = new byte[size];

            if (size > 0)
            {
                System.Array.Copy(buffer, offset, methods, 0, size);
                offset += size;
            }

            // protocol extensions
            if (end >= offset + 2)
            {
                size = (buffer[offset] << 8) + buffer[offset + 1];
                offset += 2;

                if (end < offset + size)
                    throw new TlsException(AlertDescription.DecodeError, $"Invalid {nameof(HandshakeType.ClientHello)} message.");

                extensions = new byte[size];
                System.Array.Copy(buffer, offset, extensions, 0, size);
                offset += size;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloMessage"/> class.
        /// </summary>
        /// <param name="protocol">Protocol version.</param>
        /// <param name="cipherSuite">The TLS cipher suites.</param>
        /// <param name="session">If set to <c>true</c> then session renegotiation is enabled.</param>
        /// <param name="parameters">The TLS parameters.</param>
        /// <param name="sessionId">Session ID.</param>
        /// <param name="serverName">Server domain name.</param>
        /// <param name="extensions">Other TLS extensions.</param>
        /// <param name="skipPadding">If <c>true</c>, skips padding.</param>
        public ClientHelloMessage(
            ProtocolVersion protocol,
            TlsCipherSuite cipherSuite,
            bool session,
            TlsParameters parameters,
            byte[] sessionId,
            string serverName,
            byte[] extensions,
            bool skipPadding = false)
            : base(HandshakeType.ClientHello)
        {
            // Padding applies only to TLS 1.2 hellos, and only when neither the caller nor the
            // options disable it.
            extensionsMinSizeInBytes =
                 protocol == ProtocolVersion.Tls12 &&
                 !skipPadding &&
                 ((parameters.Options & TlsOptions.DisableClientHelloPadding) == 0)
                    ? parameters.ClientHelloMinSizeInBytes
                    : -1;

            // store protocol version
            this.version = (int) protocol;

            // store random data, starting with the current time
            var seconds = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            // The first 4 random bytes hold the Unix time in seconds, big-endian. The higher bits
            // are dropped.
            var unixTimestamp = (long) seconds.TotalSeconds;
            this.random = CryptoHelper.GetRandomBytes(32);
            this.random[0] = (byte) ((unixTimestamp >> 24) & 0xFF);
            this.random[1] = (byte) ((unixTimestamp >> 16) & 0xFF);
            this.random[2] = (byte) ((unixTimestamp >> 8) & 0xFF);
            this.random[3] = (byte) ((unixTimestamp >> 0) & 0xFF);

            // store session id
            this.session = sessionId ?? new byte[0];

            // prepare list of supported cipher suites (and write it)
            var preferredSuites = parameters.GetPreferredSuites();
            var restrictedSuites = TlsCipherSuiteManager.ApplyCipherSuiteFilter(cipherSuite, preferredSuites);

            var buffer = new MemoryStream();

            foreach (var entry in restrictedSuites)
            {
                var value = (int) TlsCipherSuiteManager.GetId(entry);
                buffer.WriteByte((byte) (value >> 8));
                buffer.WriteByte((byte) (value >> 0));
            }

            // The signalling suite goes after the real suites, and only from TLS 1.0 upward. The
            // flag is set here so that GetRenegotiationInfo does not need to scan the list.
            if (session && (protocol >= ProtocolVersion.Tls10))
            {
                // add fake cipher suite
                var fakeValue = (int) TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV;
                buffer.WriteByte((byte) (fakeValue >> 8));
                buffer.WriteByte((byte) (fakeValue >> 0));

                containsEmptyRenegotiationInfoScsv = true;
            }

            this.suites = buffer.ToArray();

            // prepare list of compression methods
            this.methods = new byte[1];

            // extensions (TLS >= 1.0)
            if (protocol >= ProtocolVersion.Tls10)
            {
                if (!string.IsNullOrEmpty(serverName))
                    this.serverName = TextEncoding.Default.GetBytes(serverName);

                if ((extensions != null) && (extensions.Length > 0))
                    this.extensions = extensions;
            }
        }

        /// <summary>
        /// Gets a list of supported application layer protocols.
        /// </summary>
        /// <returns>List of required protocol names.</returns>
        public IReadOnlyArray<string> GetApplicationLayerProtocol()
        {
            var protocols = GetExtension(TlsExtensionType.ALPN, true);
            // An absent extension gives an empty list, but one that is present with no protocols
            // is an error.
            if (protocols.IsEmpty)
                return (IReadOnlyArray<string>) ReadOnlyArray<string>.Empty;

            IReadOnlyArray<string> result;
            try
            {
                var extension = TlsExtensionDataReader.Parse(ExtensionKind.ApplicationLayerProtocolNegotiation, protocols, TlsReaderFlags.ClientHello).As<AlpnExtension>();

                if (!extension.IsValid || extension.Protocols.IsEmpty)
                    throw new TlsException(AlertDescription.IllegalParameter, "ClientHello.ApplicationLayerProtocolNegotiation extension is invalid.");

                result = extension.Protocols;
            }
            catch (Tls13Exception)
            {
                throw new TlsException(AlertDescription.DecodeError, string.Format("Invalid {0} message.", "ClientHello.ApplicationLayerProtocolNegotiation extension"));
            }

            return result;
        }

        /// <summary>
        /// Gets a server name from the list of extensions.
        /// </summary>
        /// <returns>
        /// The server name that client applications want to access.
        /// </returns>
        public string GetServerName()
        {
            var serverName = GetExtension(TlsExtensionType.ServerName, true);
            if (serverName.IsEmpty)
                return null;

            try
            {
                var extension = TlsExtensionDataReader.Parse(ExtensionKind.ServerName, serverName, TlsReaderFlags.ClientHello).As<ServerNameExtension>();

                // Only the first name is returned, and a host name entry must exist.
                if (extension.IsInvalid() || !extension.ContainsHostName)
                    throw new TlsException(AlertDescription.IllegalParameter, "ClientHello.ServerName extension is invalid.");

                var names = extension.ServerNames;
                return (string) names[0];
            }
            catch (Tls13Exception)
            {
                throw new TlsException(AlertDescription.DecodeError, string.Format("Invalid {0} message.", "ClientHello.ServerName extension"));
            }
        }

        #endregion
    }
}
