/*
 * Builds, parses, sizes and checks a handshake ClientHello. One constructor builds an outgoing
 * hello. The other parses an incoming one, in either the regular layout or the older SSLv2-style
 * layout. On the client, woyzr and aicit serialize a built hello, optionally padded to a target
 * size, and jwued checks the server's reply against what was offered. On the server, ajgse, drdqg,
 * zkkcj, uwtic, ivnyu and xcdvb read the parsed version, the cipher list and the extensions. The
 * offered cipher suites stay as raw big-endian 2-byte ids in cipherSuites, which AnyCipherSuite
 * walks for both matching and listing.
 */
using System;
using System.IO;

namespace axqwa
{
	internal class jckqu : jxzhp
	{
		/// <summary>
		/// Yields 0 for a value the parameters reject under Protocol, so FindInExtensionList treats
		/// it as no match and moves on to the next entry.
		/// </summary>
		private sealed class SupportedFilter
		{
			public Rebex.Net.TlsParameters Parameters;
			public Rebex.Net.TlsProtocol Protocol;
			internal qzwrk Filter(qzwrk value)
			{
				if (!Parameters.drehs(value, Protocol))
				{
					return (qzwrk)0;
				}
				return value;
			}
		}
		private sealed class EqualityMatch
		{
			public qzwrk Value;
			internal bool Matches(qzwrk value)
			{
				return value == Value;
			}
		}
		private sealed class CipherSuiteMatch
		{
			public Rebex.Net.TlsCipherSuiteId Id;
			internal bool Matches(Rebex.Net.TlsCipherSuiteId id)
			{
				return id == Id;
			}
		}
		/// <summary>
		/// Collect always returns false, so AnyCipherSuite never stops early and every offered id
		/// gets added to Ids.
		/// </summary>
		private sealed class CipherSuiteCollector
		{
			public System.Collections.Generic.List<ushort> Ids;
			internal bool Collect(Rebex.Net.TlsCipherSuiteId id)
			{
				Ids.Add((ushort)id);
				return false;
			}
		}
		/// <summary>
		/// The two-byte version number from the hello, kept as an int so it can be compared with
		/// the TlsProtocol values.
		/// </summary>
		private int protocolVersion;

		/// <summary>
		/// Always 32 bytes, whether it was copied from a regular hello, built fresh, or padded from
		/// an SSLv2 challenge.
		/// </summary>
		private byte[] random;

		private byte[] sessionId;

		/// <summary>
		/// Raw cipher suite ids, two bytes each, high byte first; every path that fills it keeps
		/// the length even.
		/// </summary>
		private byte[] cipherSuites;

		private byte[] compressionMethods;

		/// <summary>
		/// ASCII host name bytes, set only by the building constructor; a parsed hello leaves it
		/// null and carries its extensions in kmuzw instead.
		/// </summary>
		private byte[] serverName;

		/// <summary>
		/// Null until uwtic first needs it; the building constructor sets it to true when it
		/// appends the signalling suite.
		/// </summary>
		private bool? secureRenegotiationOffered;

		/// <summary>
		/// Target serialized size for padding; -1 when padding is off, which makes woyzr always
		/// equal iirlg.
		/// </summary>
		private readonly int paddedLength;

		public override int woyzr
		{
			get
			{
				int length = iirlg;
				if (length >= paddedLength)
				{
					return length;
				}
				// Padding written as its own extension needs at least 4 bytes for type and length,
				// and 2 more for the extensions length when no other extension is present, so a
				// message just short of the target grows past it instead of carrying a padding
				// extension too small to encode.
				int minimum = length + ((serverName == null && kmuzw == null) ? 6 : 4);
				return Math.Max(paddedLength, minimum);
			}
		}

		/// <summary>
		/// The 42 fixed bytes are 4 header, 2 version, 32 random, 1 session id length, 2 cipher
		/// list length and 1 compression list length. Example: empty session id, 5 suites (10
		/// bytes), 1 compression byte and no extensions gives 53.
		/// </summary>
		public int iirlg => 42 + sessionId.Length + cipherSuites.Length + compressionMethods.Length + ((serverName == null && kmuzw == null) ? 0 : 2) + ((serverName == null) ? 0 : (serverName.Length + 9)) + ((kmuzw == null) ? 0 : kmuzw.Length);

		public int qxarx => protocolVersion;

		public byte[] deybm => random;

		public byte[] stfqk => sessionId;

		/// <summary>
		/// Checks a ServerHello against this hello and returns the cipher to use. The server may
		/// pick a version lower than the one offered only if the caller enabled it. The chosen
		/// suite must be one this hello offered, must be known, and must fit the negotiated
		/// version.
		/// </summary>
		public Rebex.Net.TlsCipher jwued(jcugx serverHello, Rebex.Net.TlsVersion enabledVersions)
		{
			Rebex.Net.TlsProtocol tlsProtocol = (Rebex.Net.TlsProtocol)serverHello.bopcf;
			if ((int)tlsProtocol != qxarx)
			{
				if (serverHello.bopcf > qxarx)
				{
					throw new Rebex.Net.TlsException((byvqi)2, (hlvnv)70, "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.", null);
				}
				bool enabled = false;
				switch (tlsProtocol)
				{
				case Rebex.Net.TlsProtocol.SSL30:
					if ((enabledVersions & Rebex.Net.TlsVersion.SSL30) != Rebex.Net.TlsVersion.None)
					{
						enabled = true;
					}
					break;
				case Rebex.Net.TlsProtocol.TLS10:
					if ((enabledVersions & Rebex.Net.TlsVersion.TLS10) != Rebex.Net.TlsVersion.None)
					{
						enabled = true;
					}
					break;
				case Rebex.Net.TlsProtocol.TLS11:
					if ((enabledVersions & Rebex.Net.TlsVersion.TLS11) != Rebex.Net.TlsVersion.None)
					{
						enabled = true;
					}
					break;
				case Rebex.Net.TlsProtocol.TLS12:
					if ((enabledVersions & Rebex.Net.TlsVersion.TLS12) != Rebex.Net.TlsVersion.None)
					{
						enabled = true;
					}
					break;
				default:
					throw new Rebex.Net.TlsException((byvqi)2, (hlvnv)70, "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.", null);
				}
				if (!enabled)
				{
					string msg = kmhqr.zqksg("Server is trying to use {0} protocol that is not enabled at the client.", (object)Rebex.Net.TlsCipher.ivmdw(tlsProtocol));
					throw new Rebex.Net.TlsException((byvqi)2, (hlvnv)70, msg, null);
				}
			}
			// The signalling suite and id 0 are never valid choices, even if they appear in the
			// offered list.
			Rebex.Net.TlsCipherSuiteId cipherSuiteId = (Rebex.Net.TlsCipherSuiteId)serverHello.kxmdq;
			if (cipherSuiteId == Rebex.Net.TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV || (int)cipherSuiteId == 0)
			{
				throw new Rebex.Net.TlsException((hlvnv)40, "Unsupported cipher suite.");
			}
			if (!drdqg(cipherSuiteId))
			{
				throw new Rebex.Net.TlsException((hlvnv)40, "Unexpected cipher suite.");
			}
			Rebex.Net.TlsCipherSuite tlsCipherSuite = Rebex.Net.TlsCipher.xnmkt(cipherSuiteId);
			if (tlsCipherSuite == 0)
			{
				throw new Rebex.Net.TlsException((hlvnv)40, "Unsupported cipher suite.");
			}
			Rebex.Net.TlsCipher tlsCipher = Rebex.Net.TlsCipher.yvlsm(cipherSuiteId, (int)tlsProtocol);
			if (tlsCipher == null)
			{
				throw new Rebex.Net.TlsException((hlvnv)40, "Unsupported cipher suite.");
			}
			// Suites that use SHA-256/384 based MACs, GCM or ChaCha20-Poly1305 are accepted only
			// when the negotiated version is at least 771, the TLS12 value.
			if ((int)tlsProtocol < 771 && (tlsCipherSuite & (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
				| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
				| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
				| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
				| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
				| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
				| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
				| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
				| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
				| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
				| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
				| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256)) != 0)
			{
				throw new Rebex.Net.TlsException((hlvnv)40, "Unexpected cipher suite.");
			}
			// From version 770 on, the old DES, RC4, MD5 and export suites are refused, as is any
			// cipher that reports itself Exportable.
			if ((int)tlsProtocol >= 770 && ((tlsCipherSuite & (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
				| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
				| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
				| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
				| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
				| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
				| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA)) != 0 || tlsCipher.Exportable))
			{
				throw new Rebex.Net.TlsException((hlvnv)40, "Unexpected cipher suite.");
			}
			return tlsCipher;
		}

		public qzwrk zkkcj(Rebex.Net.TlsParameters parameters, Rebex.Net.TlsProtocol protocol)
		{
			SupportedFilter filter = new SupportedFilter();
			filter.Parameters = parameters;
			filter.Protocol = protocol;
			// Returns the first entry in the ppqts extension list that the parameters support for
			// this protocol, or 0 when none matches or the extension is missing or malformed.
			return FindInExtensionList(filter.Filter, (qzwrk)0);
		}

		public bool cxvfe(qzwrk value)
		{
			EqualityMatch match = new EqualityMatch();
			match.Value = value;
			return FindInExtensionList(match.Matches, false);
		}

		/// <summary>
		/// The extension body is a 2-byte big-endian byte count followed by 2-byte values. Example:
		/// {0,4, 0,23, 0,29} gives end 6 and items 23 and 29. A list with an odd length, or one
		/// longer than the data, is silently treated as empty. The walk stops at the first selector
		/// result that differs from defaultValue.
		/// </summary>
		private T FindInExtensionList<T>(System.Func<qzwrk, T> selector, T defaultValue)
		{
			byte[] data = xdwia(krzwq.ppqts, false).xgotk();
			if (data.Length < 2)
			{
				return defaultValue;
			}
			int end = 2 + (data[0] * 256 + data[1]);
			if ((end & 1) != 0 || end > data.Length)
			{
				return defaultValue;
			}
			for (int i = 2; i < end; i += 2)
			{
				qzwrk item = (qzwrk)(data[i] * 256 + data[i + 1]);
				T result = selector(item);
				if (!defaultValue.Equals(result))
				{
					return result;
				}
			}
			return defaultValue;
		}

		/// <summary>
		/// Picks the version the server will use. Below the TLS12 path it takes the highest enabled
		/// version that protocolVersion allows. For example, a client sending 771 to a server with
		/// only TLS11 enabled gets TLS11, and SSL30 is picked only when the client sent exactly
		/// 768.
		/// </summary>
		public Rebex.Net.TlsProtocol ajgse(Rebex.Net.TlsVersion enabledVersions)
		{
			if (protocolVersion <= 770 || (enabledVersions & Rebex.Net.TlsVersion.TLS12) == Rebex.Net.TlsVersion.None)
			{
				if (protocolVersion > 769 && (enabledVersions & Rebex.Net.TlsVersion.TLS11) != Rebex.Net.TlsVersion.None)
				{
					return Rebex.Net.TlsProtocol.TLS11;
				}
				if (protocolVersion > 768 && (enabledVersions & Rebex.Net.TlsVersion.TLS10) != Rebex.Net.TlsVersion.None)
				{
					return Rebex.Net.TlsProtocol.TLS10;
				}
				if (protocolVersion == 768 && (enabledVersions & Rebex.Net.TlsVersion.SSL30) != Rebex.Net.TlsVersion.None)
				{
					return Rebex.Net.TlsProtocol.SSL30;
				}
				throw new Rebex.Net.TlsException((hlvnv)70, "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
			}
			// Only reached when the client offered above 770 and TLS12 is enabled. If the
			// supported-versions extension is fezlr, TLS12 is returned directly; otherwise the
			// list must name TLS12.
			cvgth<byte> supportedVersions = xdwia(krzwq.jejbs, false);
			if (!supportedVersions.fezlr)
			{
				if (supportedVersions.auphj < 2)
				{
					throw new Rebex.Net.TlsException((hlvnv)40, "Invalid extension data.");
				}
				// The first byte is the list's byte count, and it must cover the rest of the data
				// exactly with whole 2-byte entries. Example: a count of 4 followed by two
				// versions gives end 5, which is odd and matches a total of 5.
				int end = 1 + supportedVersions[0];
				if ((end & 1) != 1 || end != supportedVersions.auphj)
				{
					throw new Rebex.Net.TlsException((hlvnv)40, "Invalid extension data.");
				}
				bool hasTls12 = false;
				bool hasTls13 = false;
				for (int i = 1; i < end; i += 2)
				{
					Rebex.Net.TlsProtocol tlsProtocol = (Rebex.Net.TlsProtocol)(supportedVersions[i] * 256 + supportedVersions[i + 1]);
					if (tlsProtocol == Rebex.Net.TlsProtocol.TLS12)
					{
						hasTls12 = true;
					}
					else if (tlsProtocol == Rebex.Net.TlsProtocol.TLS13)
					{
						hasTls13 = true;
					}
				}
				// A list naming TLS13 but not TLS12 gets its own message; any other list without
				// TLS12 gets the generic version error.
				if (!hasTls12)
				{
					if (hasTls13)
					{
						throw new Rebex.Net.TlsException((hlvnv)70, "Client only supports TLS 1.3 protocol.");
					}
					throw new Rebex.Net.TlsException((hlvnv)70, "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.");
				}
			}
			return Rebex.Net.TlsProtocol.TLS12;
		}

		public bool drdqg(Rebex.Net.TlsCipherSuiteId id)
		{
			CipherSuiteMatch match = new CipherSuiteMatch();
			match.Id = id;
			return AnyCipherSuite(match.Matches);
		}

		/// <summary>
		/// Lists every offered suite id in order, including unknown ones and the signalling value.
		/// </summary>
		public cvgth<ushort> hbxjn()
		{
			CipherSuiteCollector collector = new CipherSuiteCollector();
			collector.Ids = new System.Collections.Generic.List<ushort>();
			AnyCipherSuite(collector.Collect);
			return wqsdb.excwo(collector.Ids.ToArray());
		}

		/// <summary>
		/// Reads each id big-endian, so bytes {0x00, 0x2F} give 0x002F. It returns true at the
		/// first id the predicate accepts.
		/// </summary>
		private bool AnyCipherSuite(System.Func<Rebex.Net.TlsCipherSuiteId, bool> predicate)
		{
			for (int i = 0; i < cipherSuites.Length; i += 2)
			{
				Rebex.Net.TlsCipherSuiteId id = (Rebex.Net.TlsCipherSuiteId)((cipherSuites[i] << 8) + cipherSuites[i + 1]);
				if (predicate(id))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the renegotiation-info extension bytes when they are not fezlr. Otherwise it
		/// answers from the cipher list: a one-byte zero array when the signalling suite was
		/// offered, null when it was not. That answer is cached in secureRenegotiationOffered.
		/// </summary>
		public byte[] uwtic()
		{
			cvgth<byte> renegotiationInfo = xdwia(krzwq.lxmym, false);
			if (!renegotiationInfo.fezlr)
			{
				return renegotiationInfo.xgotk();
			}
			if (!secureRenegotiationOffered.HasValue)
			{
				secureRenegotiationOffered = drdqg(Rebex.Net.TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV);
			}
			bool? offered = secureRenegotiationOffered;
			if (!offered.GetValueOrDefault())
			{
				return null;
			}
			return new byte[1];
		}

		public bool qmptd()
		{
			// True only when the qwwyd extension body is exactly two zero bytes; any other length
			// or content gives false.
			cvgth<byte> extension = xdwia(krzwq.qwwyd, true);
			if (extension.adlty == 2 && extension[0] == 0)
			{
				return extension[1] == 0;
			}
			return false;
		}

		/// <summary>
		/// Writes the hello at offset; the buffer needs room for woyzr bytes from there. The body
		/// starts four bytes in, after what base.aicit writes. The extensions block follows in this
		/// order: length, server name, the bytes in kmuzw, then padding.
		/// </summary>
		public override void aicit(byte[] buffer, int offset)
		{
			// Must be taken before anything is written; it is the gap between the padded and
			// unpadded sizes, less the extensions length field when padding alone needs one.
			int padding = woyzr - iirlg;
			if (padding > 0 && serverName == null && kmuzw == null)
			{
				padding -= 2;
			}
			base.aicit(buffer, offset);
			buffer[offset + 4] = (byte)(qxarx >> 8 & 0xFF);
			buffer[offset + 5] = (byte)(qxarx & 0xFF);
			offset += 6;
			Array.Copy(random, 0, buffer, offset, random.Length);
			offset += random.Length;
			buffer[offset] = (byte)sessionId.Length;
			Array.Copy(sessionId, 0, buffer, offset + 1, sessionId.Length);
			offset += 1 + sessionId.Length;
			buffer[offset] = (byte)(cipherSuites.Length >> 8);
			buffer[offset + 1] = (byte)(cipherSuites.Length & 0xFF);
			Array.Copy(cipherSuites, 0, buffer, offset + 2, cipherSuites.Length);
			offset += 2 + cipherSuites.Length;
			buffer[offset] = (byte)compressionMethods.Length;
			Array.Copy(compressionMethods, 0, buffer, offset + 1, compressionMethods.Length);
			offset += 1 + compressionMethods.Length;
			// The extensions length field is written whenever any extension follows, including the
			// case where padding is the only one.
			if (serverName != null || kmuzw != null || padding > 0)
			{
				int extensionsLength = ((serverName == null) ? 0 : (serverName.Length + 9)) + ((kmuzw == null) ? 0 : kmuzw.Length) + padding;
				buffer[offset] = (byte)(extensionsLength >> 8);
				buffer[offset + 1] = (byte)(extensionsLength & 0xFF);
				offset += 2;
			}
			// The server name extension is 9 bytes plus the name: type 0, extension length, list
			// length, name type 0 and name length. Example: a 3-byte name gives lengths 8 and 6
			// and takes 12 bytes.
			if (serverName != null)
			{
				int nameLength = serverName.Length;
				buffer[offset] = 0;
				buffer[offset + 1] = 0;
				buffer[offset + 2] = (byte)((nameLength + 5) >> 8);
				buffer[offset + 3] = (byte)((nameLength + 5) & 0xFF);
				buffer[offset + 4] = (byte)((nameLength + 3) >> 8);
				buffer[offset + 5] = (byte)((nameLength + 3) & 0xFF);
				buffer[offset + 6] = 0;
				buffer[offset + 7] = (byte)(nameLength >> 8);
				buffer[offset + 8] = (byte)(nameLength & 0xFF);
				Array.Copy(serverName, 0, buffer, offset + 9, serverName.Length);
				offset += 9 + serverName.Length;
			}
			if (kmuzw != null)
			{
				Array.Copy(kmuzw, 0, buffer, offset, kmuzw.Length);
				offset += kmuzw.Length;
			}
			if (padding <= 0)
			{
				return;
			}
			// The remaining padding count goes to vdxqz.hmmdj, which writes into the buffer from
			// the current offset.
			using (ahifc writer = gixrs.cthdv.vipzk(wqsdb.tmdrn<byte>(buffer, offset)))
			{
				vdxqz.hmmdj(writer, padding);
			}
		}

		/// <summary>
		/// The SSLv2-style layout has a 9-byte header: one leading byte, the version, then the
		/// lengths of the cipher specs, the session id and the challenge, followed by those three
		/// fields in that order.
		/// </summary>
		private void ParseSslV2Hello(byte[] buffer, int offset, int length)
		{
			if (length < 9)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello"));
			}
			protocolVersion = (buffer[offset + 1] << 8) + buffer[offset + 2];
			int cipherSpecLength = (buffer[offset + 3] << 8) + buffer[offset + 4];
			int sessionIdLength = (buffer[offset + 5] << 8) + buffer[offset + 6];
			int challengeLength = (buffer[offset + 7] << 8) + buffer[offset + 8];
			if (cipherSpecLength % 3 != 0 || 9 + cipherSpecLength + sessionIdLength + challengeLength > length)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello"));
			}
			MemoryStream memoryStream = new MemoryStream();
			int position = offset + 9;
			// Each cipher spec takes 3 bytes; only those whose first byte is zero are kept, as
			// their last two bytes, so cipherSuites stays in the same 2-byte form the regular
			// layout uses.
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
			// The challenge is right-aligned in the 32-byte random. A 16-byte challenge fills
			// bytes 16 to 31 and leaves the first 16 zero, while a challenge longer than 32 bytes
			// contributes only its last 32.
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
			// This layout carries no compression list and no extensions, so both stay empty.
			compressionMethods = new byte[0];
		}

		public jckqu(byte[] buffer, int offset, int length)
			: base(Rebex.Net.HandshakeType.ClientHello)
		{
			// The second byte selects the layout. In the SSLv2-style layout it is the major
			// version byte. In the regular layout it is the top byte of the 24-bit body length,
			// which stays below 2 for any body under 131072 bytes.
			if (buffer[offset + 1] >= 2)
			{
				ParseSslV2Hello(buffer, offset, length);
				return;
			}
			if (length < 37)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello"));
			}
			// 42 is the smallest message size once the session id length is counted, matching the
			// fixed bytes in iirlg, so the session id must fit within length.
			if (buffer[38 + offset] < 0 || buffer[38 + offset] > 32 || length - buffer[38 + offset] - 42 < 0)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, "Message with invalid SessionID.");
			}
			int end = offset + length;
			protocolVersion = (buffer[offset + 4] << 8) + buffer[offset + 5];
			random = new byte[32];
			Array.Copy(buffer, offset + 6, random, 0, 32);
			offset += 38;
			int count = buffer[offset];
			sessionId = new byte[count];
			offset++;
			if (count > 0)
			{
				Array.Copy(buffer, offset, sessionId, 0, count);
				offset += count;
			}
			count = (buffer[offset] << 8) + buffer[offset + 1];
			// The cipher list must hold whole 2-byte ids and leave at least one byte after it for
			// the compression count.
			if ((count & 1) != 0 || end < offset + 2 + count + 1)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello"));
			}
			cipherSuites = new byte[count];
			offset += 2;
			if (count > 0)
			{
				Array.Copy(buffer, offset, cipherSuites, 0, count);
				offset += count;
			}
			count = buffer[offset];
			if (end < offset + 1 + count)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello"));
			}
			compressionMethods = new byte[count];
			offset++;
			if (count > 0)
			{
				Array.Copy(buffer, offset, compressionMethods, 0, count);
				offset += count;
			}
			// Extensions are optional; they are read only when at least two bytes remain for their
			// length field, and their raw bytes go into kmuzw.
			if (end >= offset + 2)
			{
				count = (buffer[offset] << 8) + buffer[offset + 1];
				offset += 2;
				if (end < offset + count)
				{
					throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello"));
				}
				kmuzw = new byte[count];
				Array.Copy(buffer, offset, kmuzw, 0, count);
				offset += count;
			}
		}

		public jckqu(Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsCipherSuite suites, bool secureRenegotiation, Rebex.Net.TlsParameters parameters, byte[] sessionId, string serverName, byte[] extensions, bool noPadding = false)
			: base(Rebex.Net.HandshakeType.ClientHello)
		{
			// Padding applies only to TLS12 hellos, when the caller did not pass noPadding and the
			// options do not disable it; in every other case the target is -1.
			paddedLength = ((protocol == Rebex.Net.TlsProtocol.TLS12 && !noPadding && (parameters.Options & Rebex.Net.TlsOptions.DisableClientHelloPadding) == Rebex.Net.TlsOptions.None) ? parameters.tvojt : (-1));
			protocolVersion = (int)protocol;
			// The first four random bytes carry the current UTC time in whole seconds since 1970,
			// big-endian and truncated to 32 bits; the other 28 stay random.
			long seconds = (long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
			random = Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(32);
			random[0] = (byte)((seconds >> 24) & 0xFF);
			random[1] = (byte)((seconds >> 16) & 0xFF);
			random[2] = (byte)((seconds >> 8) & 0xFF);
			random[3] = (byte)(seconds & 0xFF);
			if (sessionId == null)
			{
				this.sessionId = new byte[0];
			}
			else
			{
				this.sessionId = sessionId;
			}
			System.Collections.Generic.ICollection<Rebex.Net.TlsCipherSuite> preferredSuites = parameters.GetPreferredSuites();
			System.Collections.Generic.ICollection<Rebex.Net.TlsCipherSuite> collection = Rebex.Net.TlsCipher.trgtp(suites, preferredSuites);
			MemoryStream memoryStream = new MemoryStream();
			foreach (Rebex.Net.TlsCipherSuite item in collection)
			{
				int id = (int)Rebex.Net.TlsCipher.tqdki(item);
				memoryStream.WriteByte((byte)(id >> 8));
				memoryStream.WriteByte((byte)(id & 0xFF));
			}
			// Appends suite id 255 and records secureRenegotiationOffered as true, the same answer
			// uwtic would otherwise derive by finding EMPTY_RENEGOTIATION_INFO_SCSV in the list.
			if (secureRenegotiation && (int)protocol >= 769)
			{
				int scsv = 255;
				memoryStream.WriteByte((byte)(scsv >> 8));
				memoryStream.WriteByte((byte)(scsv & 0xFF));
				secureRenegotiationOffered = true;
			}
			cipherSuites = memoryStream.ToArray();
			compressionMethods = new byte[1];
			// Hellos built for version 768 carry no server name and no extensions. An empty
			// extensions array is stored as null so iirlg and aicit do not count an extensions
			// length field for nothing.
			if ((int)protocol >= 769)
			{
				if (!string.IsNullOrEmpty(serverName))
				{
					this.serverName = Rebex.EncodingTools.ASCII.GetBytes(serverName);
				}
				if (extensions != null && extensions.Length != 0)
				{
					kmuzw = extensions;
				}
			}
		}

		/// <summary>
		/// Returns ikpqp when the extension is fezlr. Otherwise the extension must parse, and eafcl
		/// must hold while ndoym is not sfanf, or the call throws. Parse errors of type
		/// Tls13Exception are turned into a TlsException.
		/// </summary>
		public agoon<string> ivnyu()
		{
			cvgth<byte> data = xdwia(krzwq.plver, true);
			if (data.fezlr)
			{
				return (agoon<string>)cvgth<string>.ikpqp;
			}
			try
			{
				hrhhv extension = hiapg.manwk(svrrs.gohyi, data, bcrsz.ycsna).wlbgq<hrhhv>();
				if (extension.eafcl && !extension.ndoym.sfanf)
				{
					return extension.ndoym;
				}
				throw new Rebex.Net.TlsException((hlvnv)47, kmhqr.ufivg("ClientHello.ApplicationLayerProtocolNegotiation extension is invalid."));
			}
			catch (Rebex.Net.Tls13.Tls13Exception)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello.ApplicationLayerProtocolNegotiation extension"));
			}
		}

		/// <summary>
		/// Returns null when the extension is fezlr. Otherwise it returns the first entry of vrghm
		/// as a string, after the same parse and check pattern used by ivnyu.
		/// </summary>
		public string xcdvb()
		{
			cvgth<byte> data = xdwia(krzwq.kwhrs, true);
			if (data.fezlr)
			{
				return null;
			}
			try
			{
				zbymh extension = hiapg.manwk(svrrs.dsgck, data, bcrsz.ycsna).wlbgq<zbymh>();
				if (extension.bjafh() || !extension.mrdyk)
				{
					throw new Rebex.Net.TlsException((hlvnv)47, kmhqr.ufivg("ClientHello.ServerName extension is invalid."));
				}
				agoon<xnmmd> names = extension.vrghm;
				return (string)names[0];
			}
			catch (Rebex.Net.Tls13.Tls13Exception)
			{
				throw new Rebex.Net.TlsException((hlvnv)50, kmhqr.zqksg("Invalid {0} message.", (object)"ClientHello.ServerName extension"));
			}
		}
	}
}
