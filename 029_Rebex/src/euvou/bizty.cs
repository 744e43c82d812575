using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace euvou
{
	/// <summary>
	/// Implements the TLS alert message.
	/// </summary>
	[Serializable]
	internal class TlsAlertMessage : TlsMessage
	{
		private byte level;
		private byte description;

		/// <summary>
		/// defines TLS alert message level e.g. warning or error
		/// </summary>
		/// <returns>defines TLS alert message level e.g. warning or error</returns>
		public byte Level { get { return level; } }

		/// <summary>
		/// Gets kind of alert message.
		/// </summary>
		/// <returns>kind of alert message.</returns>
		public byte Description { get { return description; } }

		/// <summary>
		/// Returns true if message ends the session.
		/// </summary>
		/// <returns></returns>
		public bool EndsSession
		{
			get
			{
				// Any level other than 1 ends the session, whatever the description.
				if (level != 1)
					return true;

				// At level 1, only the listed descriptions let the session continue. Any other
				// warning still ends it.
				switch (description)
				{
					// close_notify is not error.
					case 0:
					// bad_certificate, unsupported_certificate, certificate_revoked,
					// certificate_expired, certificate_unknown are not end-of-session warnings
					case 42:
					case 43:
					case 44:
					case 45:
					case 46:
					case 51:
					case 90:
					case 100:
						return false;
					default: return true;
				}
			}
		}

		/// <summary>
		/// Returns true if message is close_notify message.
		/// </summary>
		/// <returns></returns>
		public bool IsCloseNotify { get { return description == 0; } }

		/// <summary>
		/// Size of serialized TLS alert message
		/// </summary>
		/// <returns>Length of TLS alert message in bytes.</returns>
		public override int Length { get { return 2; } }

		/// <summary>
		/// Serializes TLS alert message.
		/// </summary>
		/// <param name="buffer">Buffer for serialization.</param>
		/// <param name="offset">Offset for serialization start.</param>
		public override void Write(byte[] buffer, int offset)
		{
			// The alert is two bytes, level then description, with no handshake header.
			buffer[offset] = (byte)level;
			buffer[offset + 1] = (byte)description;
		}

		/// <summary>
		/// Ctor with level and description values.
		/// </summary>
		/// <param name="level">Defines TLS level.</param>
		/// <param name="description">Defines TLS description.</param>
		public TlsAlertMessage(ioygn level, cniuf description) : base(yjjnq.lyrdc)
		{
			this.level = (byte)level;
			this.description = (byte)description;
		}

		/// <summary>
		/// Ctor with level and description value.
		/// </summary>
		/// <param name="level">Defines TLS level.</param>
		/// <param name="description">Defines TLS description.</param>
		public TlsAlertMessage(byte level, byte description) : base(yjjnq.lyrdc)
		{
			this.level = (byte)level;
			this.description = (byte)description;
		}

		/// <summary>
		/// Converts the TLS alert message to a string representation.
		/// </summary>
		/// <returns>String representation of the TLS alert message.</returns>
		public override string ToString()
		{
			switch (level)
			{
				case (byte)ioygn.biwuz:
					// At this level the output omits the level name and starts with a fixed
					// prefix.
					return global::eu.fj(236) + DescriptionToString((cniuf)description);
				default:
					return LevelToString((ioygn)level) + global::eu.fj(231) + DescriptionToString((cniuf)description);
			}
		}

		/// <summary>
		/// Converts TLS 1.2 RFC-based alert message level to a string representation.
		/// </summary>
		/// <param name="level">Alert message level.</param>
		/// <returns>String representation of the message level.</returns>
		public static string LevelToString(ioygn level)
		{
			// Level 1 is checked before the switch so it maps to its own string.
			if ((byte)level == 1)
				return global::eu.fj(255);

			switch (level)
			{
				case ioygn.lbwfd:
					return global::eu.fj(247);
				default: return global::eu.fj(14142);
			}
		}

		/// <summary>
		/// Converts TLS 1.2 RFC-based alert message description to a string representation.
		/// </summary>
		/// <param name="description">Alert message description.</param>
		/// <returns>String representation of the message description.</returns>
		public static string DescriptionToString(cniuf description)
		{
			switch (description)
			{
				case 0: return global::eu.fj(241);
				case cniuf.blvcz: return global::eu.fj(19);
				case cniuf.jvsuv: return global::eu.fj(36);
				case cniuf.ezamc: return global::eu.fj(53);
				case cniuf.ztybz: return global::eu.fj(68);
				case cniuf.murfi: return global::eu.fj(81);
				case cniuf.shsna: return global::eu.fj(830);
				case cniuf.vwznn: return global::eu.fj(846);
				case cniuf.udndw: return global::eu.fj(859);
				case cniuf.rimio: return global::eu.fj(877);
				case cniuf.yvilx: return global::eu.fj(894);
				case cniuf.rgamg: return global::eu.fj(126);
				case cniuf.qbnnh: return global::eu.fj(112);
				case cniuf.qmtvq: return global::eu.fj(899);
				case cniuf.pjbjz: return global::eu.fj(938);
				case cniuf.dvqvb: return global::eu.fj(953);
				case cniuf.yxtva: return global::eu.fj(964);
				case cniuf.huqui: return global::eu.fj(979);
				case cniuf.cufof: return global::eu.fj(992);
				case cniuf.clmem: return global::eu.fj(1014);
				case cniuf.mzclj: return global::eu.fj(779);
				case cniuf.cshfe: return global::eu.fj(799);
				case cniuf.wpflh: return global::eu.fj(784);
				case cniuf.rvvum: return global::eu.fj(5);
				default: return global::eu.fj(654);
			}
		}
	}

	internal class TlsChangeCipherSpecMessage : TlsMessage
	{
		public override int Length { get { return 1; } }
		public override void Write(byte[] buffer, int offset)
		{
			// A change-cipher-spec message has a single-byte body, always 1.
			buffer[offset] = (byte)1;
		}

		public TlsChangeCipherSpecMessage() : base(yjjnq.vfkox) { }

	}

	//===============================================================
	// Abstract handshake message
	//===============================================================
	/// <summary>
	/// Serves as a base class for TLS handshake messages.
	/// </summary>
	internal abstract class TlsHandshakeMessage : TlsMessage
	{
		///<summary>
		/// Gets handshake layer (or inner layer) message type.
		/// </summary>
		private gcwrx messageType;

		/// <summary>
		/// Writes only the 4-byte header (type plus a 24-bit big-endian body length). Subclasses
		/// write their body after offset + 4.
		/// </summary>
		public override void Write(byte[] buffer, int offset)
		{
			// append fragment header
			int length = Length - 4;
			buffer[offset] = (byte)messageType;
			buffer[offset + 1] = (byte)(length >> 16 & 255);
			buffer[offset + 2] = (byte)(length >> 8 & 255);
			buffer[offset + 3] = (byte)(length & 255);
		}

		///<summary>
		/// Gets handshake layer (inner layer) message type.
		/// </summary>
		/// <value>High-level abstraction of handshake messages types such as HelloRequest, ServerHello etc.</value>
		public gcwrx MessageType
		{
			get { return messageType; }
		}

		/// <summary>
		/// Standard constructor with a new message type given.
		/// </summary>
		/// <param name="type">Handshake layer (or inner layer) message type.</param>
		public TlsHandshakeMessage(gcwrx type) : base(yjjnq.auoab)
		{
			this.messageType = type;
		}

		/// <summary>
		/// Decode message from buffer to concrete handshake message.
		/// </summary>
		/// <returns>Decoded message.</returns>
		public static TlsHandshakeMessage Decode(byte[] buffer, int offset, int count, tkezd encryption, hjmnv side)
		{
			// The first byte picks the message type. Unknown types return null instead of
			// throwing, so callers must check for null.
			switch (buffer[offset])
			{
				case 0: return new TlsHelloRequestMessage(buffer, offset, count); // HelloRequest
				case 1: return new tnepp(buffer, offset, count); // ClientHello
				case 2: return new edtkh(buffer, offset, count); // ServerHello
				case 0x0b: return new azwkf(buffer, offset, count); // Certificate
				case 0x0c: return new cloau(buffer, offset, count, encryption, side); // ServerKeyExchange
				case 0x0d: return new icbok(buffer, offset, count, encryption); // CertificateRequest
				case 0x0e: return new xwqgu(buffer, offset, count); // ServerHelloDone
				case 0x0f: return new lnehl(buffer, offset, count, encryption); // CertificateVerify
				case 0x10: return new ymoid(buffer, offset, count); // ClientKeyExchange
				case 0x14: return new bjcre(buffer, offset, count);  // Finished

				default: return null;
			}
		}

		/// <summary>
		/// Reads two bytes at index and moves index forward by 2 only on success. Any unknown pair
		/// throws an alert with code 80 and leaves index unchanged.
		/// </summary>
		protected static void ReadSignatureAndHashAlgorithm(byte[] buffer, ref int index, out SignatureHashAlgorithm? hash, out KeyAlgorithm? key, out kwsxb signature)
		{
			// Only the PSS path sets signature, so for all other pairs it stays null.
			signature = null;

			byte code = buffer[index];

			// RSASSA-PSS signature scheme
			if (code == 8)
			{
				HashingAlgorithmId pssHashing;
				switch ((iscry)((code << 8) | buffer[index + 1]))
				{
					case iscry.wanjb:
						pssHashing = HashingAlgorithmId.SHA256;
						break;

					case iscry.cggub:
						pssHashing = HashingAlgorithmId.SHA384;
						break;

					case iscry.lltkh:
						pssHashing = HashingAlgorithmId.SHA512;
						break;

					default:
						throw new jndkh((cniuf)80, global::eu.fj(23996));
				}

				signature = new kwsxb { nklna = pssHashing, wsoky = SignaturePaddingScheme.Pss };
				// For PSS there is no separate hash byte, so hash is set to -1 and the digest is
				// carried in signature.
				hash = (SignatureHashAlgorithm)(-1);
				key = KeyAlgorithm.RSA;
				index += 2;
				return;
			}

			// TLS 1.2 variant with explictly specified hash and signature algorithms
			switch (code)
			{
				// This hash code is refused outright with its own alert text.
				case (byte)droys.npugn:
					throw new jndkh((cniuf)80, global::eu.fj(643));

				case (byte)droys.utzdq:
					hash = SignatureHashAlgorithm.SHA1;
					break;

				case (byte)droys.paoyo:
					hash = SignatureHashAlgorithm.SHA256;
					break;

				case (byte)droys.yfdim:
					hash = SignatureHashAlgorithm.SHA384;
					break;

				case (byte)droys.ncwwi:
					hash = SignatureHashAlgorithm.SHA512;
					break;

				default:
					throw new jndkh((cniuf)80, global::eu.fj(23996));
			}

			switch ((dsdpp)buffer[index + 1])
			{
				case dsdpp.jmibz:
					key = KeyAlgorithm.RSA;
					break;

				case dsdpp.figqb:
					key = KeyAlgorithm.DSA;
					break;

				case dsdpp.yjirz:
					key = KeyAlgorithm.ECDsa;
					break;

				default:
					throw new jndkh((cniuf)80, global::eu.fj(23996));
			}

			index += 2;
		}

		/// <summary>
		/// Encodes SignatureAndHashAlgorithm (RFC 5246; section 7.4.1.4.1).
		/// </summary>
		/// <param name="hash">Hash algorithm to encode.</param>
		/// <param name="key">Signature algorithm to encode.</param>
		/// <param name="buffer">Buffer to write encoded data to.</param>
		/// <param name="index">Index in buffer to encode data to.</param>
		protected static void WriteSignatureAndHashAlgorithm(SignatureHashAlgorithm hash, KeyAlgorithm key, byte[] buffer, ref int index)
		{
			// hash
			droys code1;
			switch (hash)
			{
				case SignatureHashAlgorithm.SHA1:
					code1 = droys.utzdq;
					break;

				case SignatureHashAlgorithm.SHA256:
					code1 = droys.paoyo;
					break;

				case SignatureHashAlgorithm.SHA384:
					code1 = droys.yfdim;
					break;

				case SignatureHashAlgorithm.SHA512:
					code1 = droys.ncwwi;
					break;

				default:
					// unsupported
					throw new jndkh((cniuf)80, global::eu.fj(643));
			}

			buffer[index] = (byte)code1;
			index++;

			// signature
			dsdpp code2;
			switch (key)
			{
				case KeyAlgorithm.RSA: code2 = dsdpp.jmibz; break;
				case KeyAlgorithm.DSA: code2 = dsdpp.figqb; break;
				case KeyAlgorithm.ECDsa: code2 = dsdpp.yjirz; break;
				default: throw new jndkh((cniuf)80, global::eu.fj(643));
			}

			// The hash byte has already been written, so a throw here leaves one byte written and
			// index already moved by 1.
			buffer[index] = (byte)code2;
			index++;
		}

		/// <summary>
		/// [TLS 1.2] Send signature/hash algorithm is unspecified.
		/// Find best hash available for given key algorithm and hash.
		/// </summary>
		/// <param name="algorithms">List of available signature and hash algorithms supported by peer.</param>
		/// <param name="key">Key algorithm of private key used for authentication.</param>
		/// <param name="proposed">Proposed (ideal) hash to use</param>
		/// <returns>Hash to use or <c>-1</c> if not suitably supported by peer.</returns>
		internal static SignatureHashAlgorithm SelectHashAlgorithm(thnds<byte> algorithms, KeyAlgorithm key, SignatureHashAlgorithm proposed)
		{
			// use proposed hash if possible
			if (proposed != (SignatureHashAlgorithm)(-1))
			{
				if (IsSupported(algorithms, key, proposed))
				{
					return proposed;
				}
			}

			// don't use less secure SHA1
			if (IsSupported(algorithms, key, SignatureHashAlgorithm.SHA256))
			{
				return SignatureHashAlgorithm.SHA256;
			}

			if (IsSupported(algorithms, key, SignatureHashAlgorithm.SHA384))
			{
				return SignatureHashAlgorithm.SHA384;
			}

			if (IsSupported(algorithms, key, SignatureHashAlgorithm.SHA512))
			{
				return SignatureHashAlgorithm.SHA512;
			}

			// last chance - SHA1
			if (IsSupported(algorithms, key, SignatureHashAlgorithm.SHA1))
			{
				return SignatureHashAlgorithm.SHA1;
			}

			// not suitable hash available
			return (SignatureHashAlgorithm)(-1);
		}

		/// <summary>
		/// [TLS 1.2] Check whether send signature/hash algorithm is supported by peer.
		/// </summary>
		/// <param name="algorithms">List of available signature and hash algorithms supported by peer.</param>
		/// <param name="key">Key algorithm to use for authentication.</param>
		/// <param name="hash">Hash algorithm to use for authentication.</param>
		/// <returns><c>true</c> if signature and hash algorithms are supported by peer, <c>false</c> otherwise.</returns>
		internal static bool IsSupported(thnds<byte> algorithms, KeyAlgorithm key, SignatureHashAlgorithm hash)
		{
			// Checks with PKCS#1 padding only, so PSS entries in the peer's list are never matched
			// here.
			return IsSupported(algorithms, key, hash, SignaturePaddingScheme.Pkcs1);
		}

		/// <summary>
		/// [TLS 1.2] Check whether send signature/hash algorithm is supported by peer.
		/// </summary>
		/// <param name="algorithms">List of available signature and hash algorithms supported by peer.</param>
		/// <param name="key">Key algorithm to use for authentication.</param>
		/// <param name="hash">Hash algorithm to use for authentication.</param>
		/// <param name="padding">Sign padding scheme to use for authentication.</param>
		/// <returns><c>true</c> if signature and hash algorithms are supported by peer, <c>false</c> otherwise.</returns>
		internal static bool IsSupported(thnds<byte> algorithms, KeyAlgorithm key, SignatureHashAlgorithm hash, SignaturePaddingScheme padding)
		{
			// no restrictions -> always true
			if (algorithms.hxctl) return true;

			// RSAPSS?
			if (padding == SignaturePaddingScheme.Pss)
			{
				// only RSA keys can use PSS
				if (key != KeyAlgorithm.RSA) return false;

				iscry pssScheme;
				switch (hash)
				{
					case SignatureHashAlgorithm.SHA256: pssScheme = iscry.wanjb; break;
					case SignatureHashAlgorithm.SHA384: pssScheme = iscry.cggub; break;
					case SignatureHashAlgorithm.SHA512: pssScheme = iscry.lltkh; break;
					default: return false;
				}

				// peer must support this algorithm
				int i;
				// The list starts with a two-byte length prefix, and each entry after it is two
				// bytes. An odd trailing byte would be read past sbccp.
				for (i = 2/*skip length*/; i < algorithms.sbccp; i += 2)
				{
					// Entries are compared as big-endian 16-bit scheme codes.
					var item = (ushort)((algorithms[i] << 8) + algorithms[i + 1]);
					if (item == (ushort)pssScheme) return true;
				}

				return false;
			}
			else
			{
				int i;
				for (i = 2/*skip length*/; i < algorithms.sbccp; i += 2)
				{
					// An entry matches only when both its hash byte and its signature byte fit the
					// request. Non-matching or unknown entries are skipped with continue.
					switch ((droys)algorithms[i + 0])
					{
						case droys.utzdq: if (hash != SignatureHashAlgorithm.SHA1) continue; break;
						case droys.paoyo: if (hash != SignatureHashAlgorithm.SHA256) continue; break;
						case droys.yfdim: if (hash != SignatureHashAlgorithm.SHA384) continue; break;
						case droys.ncwwi: if (hash != SignatureHashAlgorithm.SHA512) continue; break;
						default: continue;
					}

					switch ((dsdpp)algorithms[i + 1])
					{
						case dsdpp.jmibz: if (key != KeyAlgorithm.RSA) continue; break;
						case dsdpp.figqb: if (key != KeyAlgorithm.DSA) continue; break;
						case dsdpp.yjirz: if (key != KeyAlgorithm.ECDsa) continue; break;
						default: continue;
					}

					return true;
				}
			}

			return false;
		}
	}

	/// <summary>
	/// Serves as a base class for hello messages.
	/// </summary>
	internal abstract class TlsHelloMessage : TlsHandshakeMessage
	{
		protected const long Constant1 = 584408090732398591L;

		protected const long Constant2 = 289079130408878080L;

		protected const long Constant3 = 211106568599552L;

		protected const long Constant4 = 8926398345262397440L;

		protected const long Constant5 = 296960497402511360L;

		protected const long Constant6 = 8349673709144899584L;

		protected const long Constant7 = 2073L;
		protected const long Constant8 = 196992L;

		protected const long Constant9 = 5764607523035287595L;


		protected byte[] extensions;

		public TlsHelloMessage(gcwrx type) : base(type)
		{
		}

		public byte[] Extensions
		{
			get { return extensions; }
		}

		public thnds<byte> GetRenegotiationInfo()
		{
			var renegotationDataEncoded = GetExtension(mpatr.ktyxq);
			if (renegotationDataEncoded.hxctl)
				return renegotationDataEncoded;

			// The payload must be a one-byte length followed by exactly that many bytes, so a
			// mismatch is rejected. For example, 03 plus 3 bytes gives 4, which is accepted.
			if ((renegotationDataEncoded[0] + 1) != renegotationDataEncoded.sbccp)
				throw new jndkh((cniuf)50, global::eu.fj(685));

			return renegotationDataEncoded;
		}

		/// <summary>
		/// Processes extension data of a specific type.
		/// </summary>
		/// <param name="type">Type of extension (e.g. <c>server_name</c> etc.)</param>
		/// <param name="inner"><c>true</c> if inner extended should be returned (only for ClientHello renegotiation), 
		/// <c>false</c> otherwise</param>
		/// <returns>Data of specified extension or <c>thnds&lt;byte&gt;.Empty</c> if not found.</returns>
		public thnds<byte> GetExtension(mpatr type, bool inner = false)
		{
			// With no extensions, the empty value is returned, the same as for an extension that
			// is not found.
			if (extensions == null) return thnds<byte>.cbplj;

			var reader = new lxjlf(extensions);
			// The loop stops one byte short of the end, so a single trailing byte is never read as
			// a header.
			var end = reader.draos - 1;
			while (reader.gnutm < end)
			{
				var extensionType = reader.pvipa();
				thnds<byte> inner1 = thnds<byte>.cbplj;
				if (inner)
				{
					// In inner mode, the next two bytes are captured and the position is rewound.
					// The length field is then still read normally below.
					inner1 = iwljj.jokpa<byte>(reader.quvbm(2));
					reader.gnutm -= 2;
				}

				int length = reader.pvipa();

				if (extensionType == (int)type)
				{
					var data = reader.quvbm(length);
					if (!inner)
						return (thnds<byte>)data;

					var current = iwljj.jokpa<byte>(data);
					// In inner mode, the captured two bytes are combined with the extension data
					// by kobyh.
					return current.kobyh(inner1);
				}


				// Skips the body of an extension that does not match, to reach the next type and
				// length header.
				reader.lxdfm(length);
			}

			return thnds<byte>.cbplj;
		}
	}

	/// <summary>
	/// Implements the HelloRequest message.
	/// </summary>
	internal class TlsHelloRequestMessage : TlsHandshakeMessage
	{
		/// <summary>
		/// HelloRequest has an empty body, so its size is just the 4-byte header and the body
		/// length field is written as 0.
		/// </summary>
		public override int Length { get { return 4; } }

		public override void Write(byte[] buffer, int offset)
		{
			base.Write(buffer, offset);
		}

		/// <summary>
		/// The body is empty, so the buffer arguments are not read.
		/// </summary>
		public TlsHelloRequestMessage(byte[] buffer, int offset, int length) : base(gcwrx.ghpnf) { }

		/// <summary>
		/// Standard constructor
		/// </summary>
		public TlsHelloRequestMessage() : base(gcwrx.ghpnf) { }
	}
}
