/*
 * Represents a TLS ClientHello handshake message, either parsed from received bytes or built for
 * sending. The parsing constructor reads both the regular layout and an older 9-byte-header layout
 * into the same fields. The building constructor fills those fields from settings. ihgmi and gbuxq
 * size the message, and mvibq serializes it with an optional padding tail. The other members read
 * the stored cipher suites and extensions (through fefaz) to negotiate a version, cipher suite,
 * group, renegotiation info, protocol list and server name. Fields are set once by a constructor;
 * only renegotiationInfoOffered is filled in later.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Rebex.Net;
using Rebex.Net.Tls13;

namespace tvxml
{
    /// <summary>
    /// A ClientHello handshake message; the base class is given HandshakeType.ClientHello and owns
    /// xdyik, the raw extension block that follows the extensions length field.
    /// </summary>
    internal class lxixw : mfldd
    {
        /// <summary>
        /// Protocol version as a 16-bit wire value, e.g. 771 (0x0303, TLS 1.2).
        /// </summary>
        private int version;

        private byte[] random;

        /// <summary>
        /// Between 0 and 32 bytes in the regular layout, since the parser rejects longer ones.
        /// </summary>
        private byte[] sessionId;

        /// <summary>
        /// Big-endian 2-byte suite ids, back to back. Every path that fills it keeps the length
        /// even, which AnyCipherSuite relies on.
        /// </summary>
        private byte[] cipherSuites;

        /// <summary>
        /// Empty for the older layout; a single zero byte when built here.
        /// </summary>
        private byte[] compressionMethods;

        /// <summary>
        /// Encoded host name; null when no name was given or the protocol is below 769. The parser
        /// never sets it.
        /// </summary>
        private byte[] serverName;

        /// <summary>
        /// Null until kwwvz first checks the suites for the renegotiation signalling value. The
        /// building constructor sets it to true when it appends that value itself.
        /// </summary>
        private bool? renegotiationInfoOffered;

        /// <summary>
        /// Padding target for gbuxq, or -1 for no padding.
        /// </summary>
        private readonly int minimumLength;

        /// <summary>
        /// Size actually written. It is raised to minimumLength when the message is shorter, and it
        /// is always at least 4 bytes longer than the unpadded size (6 when padding is the only
        /// extension). For example, with a minimum of 512, a length of 300 becomes 512 and a length
        /// of 510 becomes 514 (516 with no other extension). A minimumLength of -1
        /// turns padding off.
        /// </summary>
        public override int gbuxq
        {
            get
            {
                int length = ihgmi;
                if (length >= minimumLength)
                {
                    return length;
                }
                // Four bytes is the smallest pad. The 2 extra cover the extensions length field,
                // which ihgmi counts only when serverName or xdyik exists.
                int padded = length + ((serverName == null && xdyik == null) ? 6 : 4);
                return Math.Max(minimumLength, padded);
            }
        }

        /// <summary>
        /// Unpadded size. 42 is the 4-byte header, 2 version, 32 random and the 1+2+1 length bytes
        /// of session id, suites and compression. A server name adds 9 bytes of extension framing.
        /// Example: 32-byte session id, 40 suite bytes, 1 compression byte and an 11-byte name give
        /// 42+32+40+1+2+20 = 137.
        /// </summary>
        public int ihgmi => 42 + sessionId.Length + cipherSuites.Length + compressionMethods.Length + ((serverName == null && xdyik == null) ? 0 : 2) + ((serverName == null) ? 0 : (serverName.Length + 9)) + ((xdyik == null) ? 0 : xdyik.Length);

        public int aprrc => version;

        public byte[] hxnfp => random;

        public byte[] iflvb => sessionId;

        /// <summary>
        /// Checks a ServerHello against what this hello offered and returns the cipher for the
        /// chosen suite. Any failure throws srfco.
        /// </summary>
        public aembq tgjvk(vqeqm serverHello, oktxg enabledProtocols)
        {
            tdlxc serverVersion = (tdlxc)serverHello.lhgoi;
            // A lower server version is accepted only if that version is enabled locally; a higher
            // one is always refused.
            if ((int)serverVersion != aprrc)
            {
                if (serverHello.lhgoi > aprrc)
                {
                    throw new srfco(afddr.azaki, sdaxt.opbpo, "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.", null);
                }
                bool enabled = false;
                switch (serverVersion)
                {
                    case tdlxc.wtszm:
                        enabled = ((enabledProtocols & oktxg.ayedq) != 0);
                        break;
                    case tdlxc.acvjf:
                        enabled = ((enabledProtocols & oktxg.ffnbq) != 0);
                        break;
                    case tdlxc.czrkh:
                        enabled = ((enabledProtocols & oktxg.jjulb) != 0);
                        break;
                    case tdlxc.dpeyo:
                        enabled = ((enabledProtocols & oktxg.kygam) != 0);
                        break;
                    default:
                        throw new srfco(afddr.azaki, sdaxt.opbpo, "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.", null);
                }
                if (!enabled)
                {
                    string message = shyef.sbrqz("Server is trying to use {0} protocol that is not enabled at the client.", aembq.erzbu(serverVersion));
                    throw new srfco(afddr.azaki, sdaxt.opbpo, message, null);
                }
            }
            TlsCipherSuiteId tlsCipherSuiteId = (TlsCipherSuiteId)serverHello.puwlr;
            // The renegotiation signalling value and the zero id are never real suites, so the
            // server may not choose them.
            if (tlsCipherSuiteId == TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV || tlsCipherSuiteId == 0)
            {
                throw new srfco(sdaxt.fznpd, "Unsupported cipher suite.");
            }
            // The server must pick one of the suites listed in cipherSuites.
            if (!cdsqf(tlsCipherSuiteId))
            {
                throw new srfco(sdaxt.fznpd, "Unexpected cipher suite.");
            }
            TlsCipherSuite tlsCipherSuite = aembq.mdvxe(tlsCipherSuiteId);
            if (tlsCipherSuite == 0)
            {
                throw new srfco(sdaxt.fznpd, "Unsupported cipher suite.");
            }
            aembq cipher = aembq.ucrnr(tlsCipherSuiteId, (int)serverVersion);
            if (cipher == null)
            {
                throw new srfco(sdaxt.fznpd, "Unsupported cipher suite.");
            }
            // 771 is TLS 1.2. The listed SHA-256/384, GCM and ChaCha20 suites are refused when the
            // server chose an older version.
            if ((int)serverVersion < 771 && (tlsCipherSuite & (TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) != 0)
            {
                throw new srfco(sdaxt.fznpd, "Unexpected cipher suite.");
            }
            // From 770 (TLS 1.1) on, the listed export, DES and RC4/MD5 suites are refused, as is
            // any cipher whose ffdgw flag is set.
            if ((int)serverVersion >= 770 && ((tlsCipherSuite & (TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA)) != 0 || cipher.ffdgw))
            {
                throw new srfco(sdaxt.fznpd, "Unexpected cipher suite.");
            }
            return cipher;
        }

        /// <summary>
        /// Returns the first group in the client's own order that settings.jccxn accepts for the
        /// protocol, or default(khogo) when none is accepted.
        /// </summary>
        public khogo wolzy(aqesf settings, tdlxc protocol)
        {
            return ForEachGroup(delegate (khogo group)
            {
                if (!settings.jccxn(group, protocol))
                {
                    return default(khogo);
                }
                return group;
            }, default(khogo));
        }

        /// <summary>
        /// True when group appears in the client's group list.
        /// </summary>
        public bool tccjz(khogo group)
        {
            return ForEachGroup((khogo candidate) => candidate == group, false);
        }

        /// <summary>
        /// Walks the group extension (a 2-byte length, then 2-byte ids) and returns the first
        /// selector result that differs from none. A result equal to none counts as no match. A
        /// short, odd-length or overlong list yields none without an error. Example: 00 04 00 1D 00
        /// 17 gives end = 6 and visits 0x001D, then 0x0017.
        /// </summary>
        private T ForEachGroup<T>(Func<khogo, T> selector, T none)
        {
            byte[] data = fefaz(iihru.lrwuy).rgvsq();
            if (data.Length < 2)
            {
                return none;
            }
            int end = 2 + (data[0] * 256 + data[1]);
            if ((end & 1) != 0 || end > data.Length)
            {
                return none;
            }
            for (int i = 2; i < end; i += 2)
            {
                khogo group = (khogo)(data[i] * 256 + data[i + 1]);
                T result = selector(group);
                if (!none.Equals(result))
                {
                    return result;
                }
            }
            return none;
        }

        /// <summary>
        /// Server side: chooses the version to answer with. Below the top version, it takes the
        /// highest enabled version that the client's version field allows.
        /// </summary>
        public tdlxc liwim(oktxg enabledProtocols)
        {
            // The version-list check below is reached only when the client's field is above 770
            // and kygam is enabled.
            if (version <= 770 || (enabledProtocols & oktxg.kygam) == 0)
            {
                if (version > 769 && (enabledProtocols & oktxg.jjulb) != 0)
                {
                    return tdlxc.czrkh;
                }
                if (version > 768 && (enabledProtocols & oktxg.ffnbq) != 0)
                {
                    return tdlxc.acvjf;
                }
                if (version == 768 && (enabledProtocols & oktxg.ayedq) != 0)
                {
                    return tdlxc.wtszm;
                }
                throw new srfco(sdaxt.opbpo, "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
            }
            // The list is one length byte followed by 2-byte versions. When fefaz reports nknkp,
            // no list is read and dpeyo is returned.
            mepqk<byte> extension = fefaz(iihru.ubwvq);
            if (!extension.nknkp)
            {
                if (extension.nmlyf < 2)
                {
                    throw new srfco(sdaxt.fznpd, "Invalid extension data.");
                }
                int end = 1 + extension[0];
                // The length byte must be even and cover exactly the rest of the data. Example: 04
                // 03 04 03 03 gives end = 5 with two entries.
                if ((end & 1) != 1 || end != extension.nmlyf)
                {
                    throw new srfco(sdaxt.fznpd, "Invalid extension data.");
                }
                bool hasTls13 = false;
                bool hasOther = false;
                for (int i = 1; i < end; i += 2)
                {
                    tdlxc offered = (tdlxc)(extension[i] * 256 + extension[i + 1]);
                    if (offered == tdlxc.dpeyo)
                    {
                        hasTls13 = true;
                    }
                    else if (offered == tdlxc.qzmsg)
                    {
                        hasOther = true;
                    }
                }
                if (!hasTls13)
                {
                    if (hasOther)
                    {
                        throw new srfco(sdaxt.opbpo, "Client only supports TLS 1.3 protocol.");
                    }
                    throw new srfco(sdaxt.opbpo, "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
                }
            }
            return tdlxc.dpeyo;
        }

        /// <summary>
        /// Linear search over the stored suite ids.
        /// </summary>
        public bool cdsqf(TlsCipherSuiteId id)
        {
            return AnyCipherSuite((TlsCipherSuiteId candidate) => candidate == id);
        }

        /// <summary>
        /// Returns every stored suite id, in order; the predicate always returns false so the walk
        /// never stops early.
        /// </summary>
        public mepqk<ushort> uidmm()
        {
            List<ushort> list = new List<ushort>();
            AnyCipherSuite(delegate (TlsCipherSuiteId id)
            {
                list.Add((ushort)(int)id);
                return false;
            });
            return tsajv.plpum<ushort>(list.ToArray());
        }

        private bool AnyCipherSuite(Func<TlsCipherSuiteId, bool> predicate)
        {
            for (int i = 0; i < cipherSuites.Length; i += 2)
            {
                TlsCipherSuiteId id = (TlsCipherSuiteId)((cipherSuites[i] << 8) + cipherSuites[i + 1]);
                if (predicate(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the body of the renegotiation extension when present. Otherwise, if the
        /// signalling suite was offered, it returns a single zero byte, and null if not. The suite
        /// lookup runs once and is cached in renegotiationInfoOffered.
        /// </summary>
        public byte[] kwwvz()
        {
            mepqk<byte> extension = fefaz(iihru.vlrmy);
            if (!extension.nknkp)
            {
                return extension.rgvsq();
            }
            if (!renegotiationInfoOffered.HasValue)
            {
                renegotiationInfoOffered = cdsqf(TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV);
            }
            if (renegotiationInfoOffered.Value)
            {
                return new byte[1];
            }
            return null;
        }

        /// <summary>
        /// True only when this extension's body is exactly two zero bytes.
        /// </summary>
        public bool yweqt()
        {
            mepqk<byte> extension = fefaz(iihru.rigrs, true);
            if (extension.sebwc == 2)
            {
                return extension[0] == 0 && extension[1] == 0;
            }
            return false;
        }

        /// <summary>
        /// Writes gbuxq bytes starting at offset; the first four bytes are left to base.mvibq.
        /// </summary>
        public override void mvibq(byte[] buffer, int offset)
        {
            int paddingLength = gbuxq - ihgmi;
            if (paddingLength > 0 && serverName == null && xdyik == null)
            {
                // With no other extension, the extensions length field is not in ihgmi, so it
                // comes out of the padding budget. Example: minimum 512, ihgmi 300 gives 212 − 2 =
                // 210, and 300 + 2 + 210 = 512.
                paddingLength -= 2;
            }
            base.mvibq(buffer, offset);
            buffer[offset + 4] = (byte)((version >> 8) & 0xFF);
            buffer[offset + 5] = (byte)(version & 0xFF);
            offset += 6;
            random.CopyTo(buffer, offset);
            offset += random.Length;
            buffer[offset] = (byte)sessionId.Length;
            sessionId.CopyTo(buffer, offset + 1);
            offset += 1 + sessionId.Length;
            buffer[offset] = (byte)(cipherSuites.Length >> 8);
            buffer[offset + 1] = (byte)(cipherSuites.Length & 0xFF);
            cipherSuites.CopyTo(buffer, offset + 2);
            offset += 2 + cipherSuites.Length;
            buffer[offset] = (byte)compressionMethods.Length;
            compressionMethods.CopyTo(buffer, offset + 1);
            offset += 1 + compressionMethods.Length;
            if (serverName != null || xdyik != null || paddingLength > 0)
            {
                // The length counts all paddingLength bytes, so whatever wttqf.wxfrr writes at the
                // end must fit inside it.
                int extensionsLength = ((serverName == null) ? 0 : (serverName.Length + 9)) + ((xdyik == null) ? 0 : xdyik.Length) + paddingLength;
                buffer[offset] = (byte)((extensionsLength >> 8) & 0xFF);
                buffer[offset + 1] = (byte)(extensionsLength & 0xFF);
                offset += 2;
            }
            if (serverName != null)
            {
                int nameLength = serverName.Length;
                // Server name extension framing: type 0, extension length name+5, list length
                // name+3, name type 0, name length, then the name bytes.
                buffer[offset] = 0;
                buffer[offset + 1] = 0;
                buffer[offset + 2] = (byte)((nameLength + 5 >> 8) & 0xFF);
                buffer[offset + 3] = (byte)((nameLength + 5) & 0xFF);
                buffer[offset + 4] = (byte)((nameLength + 3 >> 8) & 0xFF);
                buffer[offset + 5] = (byte)((nameLength + 3) & 0xFF);
                buffer[offset + 6] = 0;
                buffer[offset + 7] = (byte)((nameLength >> 8) & 0xFF);
                buffer[offset + 8] = (byte)(nameLength & 0xFF);
                serverName.CopyTo(buffer, offset + 9);
                offset += 9 + serverName.Length;
            }
            if (xdyik != null)
            {
                xdyik.CopyTo(buffer, offset);
                offset += xdyik.Length;
            }
            if (paddingLength > 0)
            {
                using (hkhsh stream = tsicl.fworx.izsyh(tsajv.sjezl(buffer, offset)))
                {
                    wttqf.wxfrr(stream, paddingLength);
                }
            }
        }

        /// <summary>
        /// Parses the layout with a 9-byte header: version at bytes 1–2, then 2-byte lengths for
        /// cipher specs, session id and challenge, followed by those three fields.
        /// </summary>
        private void ParseVersion2Hello(byte[] buffer, int offset, int count)
        {
            if (count < 9)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello"));
            }
            version = (buffer[offset + 1] << 8) + buffer[offset + 2];
            int cipherSpecLength = (buffer[offset + 3] << 8) + buffer[offset + 4];
            int sessionIdLength = (buffer[offset + 5] << 8) + buffer[offset + 6];
            int challengeLength = (buffer[offset + 7] << 8) + buffer[offset + 8];
            if (cipherSpecLength % 3 != 0 || 9 + cipherSpecLength + sessionIdLength + challengeLength > count)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello"));
            }
            MemoryStream memoryStream = new MemoryStream();
            int position = offset + 9;
            // Each spec is 3 bytes. Only specs whose first byte is 0 are kept, as their last two
            // bytes, so cipherSuites stays a list of 2-byte ids.
            for (int i = 0; i < cipherSpecLength; i += 3)
            {
                if (buffer[position] == 0)
                {
                    memoryStream.WriteByte(buffer[position + 1]);
                    memoryStream.WriteByte(buffer[position + 2]);
                }
                position += 3;
            }
            cipherSuites = memoryStream.ToArray();
            sessionId = new byte[sessionIdLength];
            Array.Copy(buffer, position, sessionId, 0, sessionIdLength);
            position += sessionIdLength;
            random = new byte[32];
            // The challenge becomes the 32-byte random, right-aligned with leading zeros when
            // shorter and trimmed to its last 32 bytes when longer. Example: a 16-byte challenge
            // fills random[16..31].
            if (challengeLength > 0)
            {
                if (challengeLength <= 32)
                {
                    Array.Copy(buffer, position, random, 32 - challengeLength, challengeLength);
                }
                else
                {
                    Array.Copy(buffer, position + challengeLength - 32, random, 0, 32);
                }
            }
            position += challengeLength;
            compressionMethods = new byte[0];
        }

        public lxixw(byte[] buffer, int offset, int count)
            : base(HandshakeType.ClientHello)
        {
            // In the regular layout this byte is the top byte of the 24-bit length, so it stays
            // below 2 for bodies under 131072 bytes. In the other layout it is the version's major
            // byte.
            if (buffer[offset + 1] >= 2)
            {
                ParseVersion2Hello(buffer, offset, count);
                return;
            }
            if (count < 42)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello"));
            }
            // Offset 38 follows the 4-byte header, 2-byte version and 32-byte random. The 42 also
            // counts the suite and compression length bytes that must follow the session id.
            if (buffer[38 + offset] < 0 || buffer[38 + offset] > 32 || count - buffer[38 + offset] - 42 < 0)
            {
                throw new srfco(sdaxt.DecodeError, "Message with invalid SessionID.");
            }
            int end = offset + count;
            version = (buffer[offset + 4] << 8) + buffer[offset + 5];
            random = new byte[32];
            Array.Copy(buffer, offset + 6, random, 0, 32);
            offset += 38;
            int length = buffer[offset];
            sessionId = new byte[length];
            offset++;
            if (length > 0)
            {
                Array.Copy(buffer, offset, sessionId, 0, length);
                offset += length;
            }
            length = (buffer[offset] << 8) + buffer[offset + 1];
            // The suite list must be whole 2-byte ids and leave room for the compression length
            // byte.
            if ((length & 1) != 0 || end < offset + 2 + length + 1)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello"));
            }
            cipherSuites = new byte[length];
            offset += 2;
            if (length > 0)
            {
                Array.Copy(buffer, offset, cipherSuites, 0, length);
                offset += length;
            }
            length = buffer[offset];
            if (end < offset + 1 + length)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello"));
            }
            compressionMethods = new byte[length];
            offset++;
            if (length > 0)
            {
                Array.Copy(buffer, offset, compressionMethods, 0, length);
                offset += length;
            }
            // Extensions are read only if at least 2 bytes remain. Any bytes after the declared
            // extension block are ignored.
            if (end >= offset + 2)
            {
                length = (buffer[offset] << 8) + buffer[offset + 1];
                offset += 2;
                if (end < offset + length)
                {
                    throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello"));
                }
                xdyik = new byte[length];
                Array.Copy(buffer, offset, xdyik, 0, length);
                offset += length;
            }
        }

        public lxixw(tdlxc protocol, TlsCipherSuite suites, bool renegotiation, aqesf settings, byte[] previousSessionId, string hostName, byte[] extraExtensions, bool skipPadding = false)
            : base(HandshakeType.ClientHello)
        {
            // Padding applies only to a dpeyo hello when skipPadding is false and the vqlas flag
            // is clear; otherwise the minimum is -1.
            minimumLength = ((protocol == tdlxc.dpeyo && !skipPadding && (settings.gtcib & sxtyl.vqlas) == 0) ? settings.bwjyd : (-1));
            version = (int)protocol;
            TimeSpan timeSpan = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            long seconds = (long)timeSpan.TotalSeconds;
            // The first 4 random bytes are replaced by the Unix time in seconds, big-endian; the
            // other 28 come from rzwlg.nqemi.
            random = rzwlg.nqemi(32);
            random[0] = (byte)((seconds >> 24) & 0xFF);
            random[1] = (byte)((seconds >> 16) & 0xFF);
            random[2] = (byte)((seconds >> 8) & 0xFF);
            random[3] = (byte)(seconds & 0xFF);
            if (previousSessionId == null)
            {
                sessionId = new byte[0];
            }
            else
            {
                // The caller's array is stored as is, not copied.
                sessionId = previousSessionId;
            }
            ICollection<TlsCipherSuite> allowed = settings.xinpz();
            // Suites are written in the order of the collection returned by aembq.sbnlm, which
            // combines the requested and allowed suites.
            ICollection<TlsCipherSuite> collection = aembq.sbnlm(suites, allowed);
            MemoryStream memoryStream = new MemoryStream();
            foreach (TlsCipherSuite item in collection)
            {
                int id = (int)aembq.iskhu(item);
                memoryStream.WriteByte((byte)(id >> 8));
                memoryStream.WriteByte((byte)(id & 0xFF));
            }
            if (renegotiation && (int)protocol >= 769)
            {
                // 0x00FF is the empty renegotiation info signalling suite. It is added only for
                // protocol 769 and above.
                int scsv = 255;
                memoryStream.WriteByte((byte)(scsv >> 8));
                memoryStream.WriteByte((byte)(scsv & 0xFF));
                renegotiationInfoOffered = true;
            }
            cipherSuites = memoryStream.ToArray();
            compressionMethods = new byte[1];
            // Below 769 no extensions are added at all, so no server name or extra extensions are
            // sent.
            if ((int)protocol >= 769)
            {
                if (!string.IsNullOrEmpty(hostName))
                {
                    serverName = hnxfo.yywhz.GetBytes(hostName);
                }
                if (extraExtensions != null && extraExtensions.Length != 0)
                {
                    xdyik = extraExtensions;
                }
            }
        }

        /// <summary>
        /// Returns the protocol names from the client's extension, or mepqk&lt;string&gt;.vgorb
        /// when it is absent. A list that fails the agtce check or whose jdfur reports zxari throws
        /// srfco with zwstz.
        /// </summary>
        public aedwa<string> ibkta()
        {
            mepqk<byte> extension = fefaz(iihru.asvnq, true);
            if (extension.nknkp)
            {
                return (aedwa<string>)mepqk<string>.vgorb;
            }
            try
            {
                vjioz protocols = qamvr.oxhen(odisy.mdlcf, extension, rkdap.gsufd).eybhr<vjioz>();
                if (!protocols.agtce || protocols.jdfur.zxari)
                {
                    throw new srfco(sdaxt.zwstz, shyef.ezmsr("ClientHello.ApplicationLayerProtocolNegotiation extension is invalid."));
                }
                return protocols.jdfur;
            }
            catch (Tls13Exception)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello.ApplicationLayerProtocolNegotiation extension"));
            }
        }

        /// <summary>
        /// Returns the first server name entry, or null when the extension is absent. A list that
        /// bohsr rejects or that lacks odgjo throws srfco with zwstz; a Tls13Exception becomes a
        /// decode error.
        /// </summary>
        public string kgier()
        {
            mepqk<byte> extension = fefaz(iihru.isxrv, true);
            if (extension.nknkp)
            {
                return null;
            }
            try
            {
                uwyxf names = qamvr.oxhen(odisy.ewlxh, extension, rkdap.gsufd).eybhr<uwyxf>();
                if (names.bohsr() || !names.odgjo)
                {
                    throw new srfco(sdaxt.zwstz, shyef.ezmsr("ClientHello.ServerName extension is invalid."));
                }
                aedwa<cpslj> list = names.daayv;
                return (string)list[0];
            }
            catch (Tls13Exception)
            {
                throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "ClientHello.ServerName extension"));
            }
        }
    }
}
