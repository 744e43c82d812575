/*
 * Base for handshake messages sent under record type ssyyk.vtlsm. cqehq writes each message's
 * four-byte header: the type byte, then a 24-bit big-endian body length derived from annko. vzxgq
 * picks a subclass for incoming bytes by their first byte. rfqhy reads and xakpy writes the
 * two-byte signature algorithm entries found on the wire. gbvlf, jwdfu and yfmhu check a list of
 * such entries from the peer to choose a hash. Parse failures throw rgezs with alert code 40.
 */
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Base class for TLS Handshake messages.
	/// </summary>
	internal abstract class uzhry : acrum
	{
		private HandshakeType handshakeType;
		/// <summary>
		/// A first byte of 8 marks a single two-byte scheme code instead of a hash byte followed by
		/// a key byte; rfqhy and yfmhu both test for it.
		/// </summary>
		private const byte IntrinsicHashAlgorithm = 8;

		/// <summary>
		/// Equals the header size that cqehq subtracts from annko.
		/// </summary>
		public const int ffhsv = 4;

		/// <summary>
		/// Writes the instance data to the provided buffer.
		/// </summary>
		/// <param name="buffer">Destination buffer.</param>
		/// <param name="offset">Position within the buffer.</param>
		public override void cqehq(byte[] buffer, int offset)
		{
			// The body length leaves out the 4-byte header. For example, annko 4 gives 0, written
			// as [type, 0, 0, 0], and annko 70000 gives 69996, which is 0x01116C and is written as
			// 01 11 6C.
			int num = annko - 4;
			buffer[offset] = (byte)handshakeType;
			buffer[offset + 1] = (byte)(num >> 16 & 0xFF);
			buffer[offset + 2] = (byte)(num >> 8 & 0xFF);
			buffer[offset + 3] = (byte)(num & 0xFF);
		}

		/// <summary>
		/// Gets a type of this <see cref="T:przdo.uzhry" /> instance.
		/// </summary>
		public HandshakeType vrxds
		{
			get
			{
				return handshakeType;
			}
		}

		/// <summary>
		/// Every handshake message uses record type vtlsm; the handshake subtype is kept in
		/// handshakeType.
		/// </summary>
		public uzhry(HandshakeType type)
		  : base(ssyyk.vtlsm)
		{
			handshakeType = type;
		}

		/// <summary>
		/// Creates a new <see cref="T:przdo.uzhry" /> instance of a derived type based on a message type identifier at the specified offset in the provided array.
		/// </summary>
		/// <param name="buffer">An array to read from.</param>
		/// <param name="offset">An offset within the array from which to read.</param>
		/// <param name="count">Length of the buffer.</param>
		/// <param name="helper">Helper passed to the messages that need it.</param>
		/// <param name="state">State passed to the messages that need it.</param>
		/// <returns>
		/// A new instance of a <see cref="T:przdo.uzhry" /> derived type appropriate for the identifier at the
		/// specified position within the sourceBuffer.
		/// </returns>
		public static uzhry vzxgq(byte[] buffer, int offset, int count, gmdab helper, thhxc state)
		{
			// The first byte is the handshake type. Only types 12, 13 and 15 receive helper, and
			// only type 12 receives state. An unknown type returns null, so callers must check for
			// it.
			switch (buffer[offset])
			{
				case 0:
					return new wejnm(buffer, offset, count);
				case 1:
					return new naqzj(buffer, offset, count);
				case 2:
					return new cxzgx(buffer, offset, count);
				case 11:
					return new orklf(buffer, offset, count);
				case 12:
					return new iaqjg(buffer, offset, count, helper, state);
				case 13:
					return new xafff(buffer, offset, count, helper);
				case 14:
					return new vdgpo(buffer, offset, count);
				case 15:
					return new dbahw(buffer, offset, count, helper);
				case 16:
					return new uqepg(buffer, offset, count);
				case 20:
					return new apbaq(buffer, offset, count);
				default:
					return null;
				case 22:
					return new nefrf(buffer, offset, count);
			}
		}

		protected static void rfqhy(byte[] buffer, ref int offset, out SignatureHashAlgorithm? hashAlgorithm, out KeyAlgorithm? keyAlgorithm, out inpam signatureParameters)
		{
			// Reads the two bytes at offset and advances offset by 2 on success; every failure
			// path throws before offset changes.
			signatureParameters = null;
			byte b = buffer[offset];
			if (b == IntrinsicHashAlgorithm)
			{
				// b is 8 here, so the code is 0x08 in the high byte and the next byte in the low
				// byte.
				xdidz scheme = (xdidz)(ushort)((b << 8) | buffer[offset + 1]);
				HashingAlgorithmId hashId;
				switch (scheme)
				{
					case xdidz.aafwc:
						hashId = HashingAlgorithmId.SHA256;
						break;
					case xdidz.bynjw:
						hashId = HashingAlgorithmId.SHA384;
						break;
					case xdidz.ggfcd:
						hashId = HashingAlgorithmId.SHA512;
						break;
					case xdidz.xbozv:
						// This scheme is reported as ED25519 with SHA512 and no
						// signatureParameters.
						hashAlgorithm = SignatureHashAlgorithm.SHA512;
						keyAlgorithm = KeyAlgorithm.ED25519;
						offset += 2;
						return;
					case xdidz.wbdxa:
					default:
						throw new rgezs((qgxwh)40, gp.he(31046));
				}
				// The three scheme codes handled above are treated as RSA with PSS padding. The
				// hash goes into signatureParameters and hashAlgorithm is Unsupported, so callers
				// must read the parameters to learn the hash.
				signatureParameters = new inpam
				{
					dogbm = hashId,
					tcgug = SignaturePaddingScheme.Pss
				};
				hashAlgorithm = SignatureHashAlgorithm.Unsupported;
				keyAlgorithm = KeyAlgorithm.RSA;
				offset += 2;
				return;
			}
			// Otherwise the first byte names a hash and the second a key type. nxyrx is rejected
			// with a different message than unknown values.
			switch ((gndqn)b)
			{
				case gndqn.nxyrx:
					throw new rgezs((qgxwh)40, gp.he(54058));
				case gndqn.tufew:
					hashAlgorithm = SignatureHashAlgorithm.SHA1;
					break;
				case gndqn.glorx:
					hashAlgorithm = SignatureHashAlgorithm.SHA256;
					break;
				case gndqn.wrttg:
					hashAlgorithm = SignatureHashAlgorithm.SHA384;
					break;
				case gndqn.ddjmm:
					hashAlgorithm = SignatureHashAlgorithm.SHA512;
					break;
				default:
					throw new rgezs((qgxwh)40, gp.he(31046));
			}
			switch ((irwwv)buffer[offset + 1])
			{
				case irwwv.dvoii:
					keyAlgorithm = KeyAlgorithm.RSA;
					break;
				case irwwv.setgn:
					keyAlgorithm = KeyAlgorithm.DSA;
					break;
				case irwwv.kpaid:
					keyAlgorithm = KeyAlgorithm.ECDsa;
					break;
				default:
					throw new rgezs((qgxwh)40, gp.he(31046));
			}
			offset += 2;
		}

		protected static void xakpy(SignatureHashAlgorithm hashAlgorithm, KeyAlgorithm keyAlgorithm, byte[] buffer, ref int offset)
		{
			// ED25519 is written as the fixed code 2055 (0x0807), whose high byte equals
			// IntrinsicHashAlgorithm; hashAlgorithm is ignored in this case.
			if (keyAlgorithm == KeyAlgorithm.ED25519)
			{
				int scheme = 2055;
				buffer[offset++] = (byte)(scheme >> 8 & 0xFF);
				buffer[offset++] = (byte)(scheme & 0xFF);
				return;
			}
			gndqn hash;
			switch (hashAlgorithm)
			{
				case SignatureHashAlgorithm.SHA1:
					hash = gndqn.tufew;
					break;
				case SignatureHashAlgorithm.SHA256:
					hash = gndqn.glorx;
					break;
				case SignatureHashAlgorithm.SHA384:
					hash = gndqn.wrttg;
					break;
				case SignatureHashAlgorithm.SHA512:
					hash = gndqn.ddjmm;
					break;
				default:
					throw new rgezs((qgxwh)40, gp.he(54058));
			}
			// The hash byte is written and offset advanced before the key type is checked, so an
			// unsupported key throws after one byte has already been written.
			buffer[offset] = (byte)hash;
			offset++;
			irwwv signature;
			switch (keyAlgorithm)
			{
				case KeyAlgorithm.RSA:
					signature = irwwv.dvoii;
					break;
				case KeyAlgorithm.DSA:
					signature = irwwv.setgn;
					break;
				case KeyAlgorithm.ECDsa:
					signature = irwwv.kpaid;
					break;
				default:
					throw new rgezs((qgxwh)40, gp.he(54058));
			}
			buffer[offset] = (byte)signature;
			offset++;
		}

		internal static SignatureHashAlgorithm gbvlf(grzng<byte> list, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferred)
		{
			// Tries the preferred hash first, then SHA256, SHA384, SHA512 and SHA1, and returns
			// Unsupported if none pairs with keyAlgorithm in list. For example, a list offering
			// SHA384 with ECDsa and SHA1 with RSA, checked for an ECDsa key with SHA1 preferred,
			// yields SHA384.
			if (preferred != SignatureHashAlgorithm.Unsupported && jwdfu(list, keyAlgorithm, preferred))
			{
				return preferred;
			}
			if (jwdfu(list, keyAlgorithm, SignatureHashAlgorithm.SHA256))
			{
				return SignatureHashAlgorithm.SHA256;
			}
			if (jwdfu(list, keyAlgorithm, SignatureHashAlgorithm.SHA384))
			{
				return SignatureHashAlgorithm.SHA384;
			}
			if (jwdfu(list, keyAlgorithm, SignatureHashAlgorithm.SHA512))
			{
				return SignatureHashAlgorithm.SHA512;
			}
			if (jwdfu(list, keyAlgorithm, SignatureHashAlgorithm.SHA1))
			{
				return SignatureHashAlgorithm.SHA1;
			}
			return SignatureHashAlgorithm.Unsupported;
		}

		internal static bool jwdfu(grzng<byte> list, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm)
		{
			// Checks with the default padding scheme instead of taking one from the caller.
			return yfmhu(list, keyAlgorithm, hashAlgorithm, default(SignaturePaddingScheme));
		}

		internal static bool yfmhu(grzng<byte> list, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm, SignaturePaddingScheme paddingScheme)
		{
			// When list.kmqvk is set, every combination is accepted without inspecting entries, so
			// gbvlf then returns the preferred hash or SHA256.
			if (list.kmqvk)
			{
				return true;
			}
			if (paddingScheme == SignaturePaddingScheme.Pss)
			{
				if (keyAlgorithm != KeyAlgorithm.RSA)
				{
					return false;
				}
				if (!hashAlgorithm.HasValue)
				{
					return false;
				}
				xdidz scheme;
				switch (hashAlgorithm.GetValueOrDefault())
				{
					case SignatureHashAlgorithm.SHA256:
						scheme = xdidz.aafwc;
						break;
					case SignatureHashAlgorithm.SHA384:
						scheme = xdidz.bynjw;
						break;
					case SignatureHashAlgorithm.SHA512:
						scheme = xdidz.ggfcd;
						break;
					default:
						return false;
				}
				// Entries start at index 2, past the two-byte length prefix that vozez validates,
				// and are read in two-byte steps up to jccfr.
				for (int i = 2; i < list.jccfr; i += 2)
				{
					// Each entry is compared as a big-endian 16-bit code with the scheme chosen
					// for the hash; for example, SHA384 matches only an entry equal to
					// xdidz.bynjw.
					if ((ushort)((list[i] << 8) | list[i + 1]) == (ushort)scheme)
					{
						return true;
					}
				}
				return false;
			}
			for (int j = 2; j < list.jccfr; j += 2)
			{
				// Entries beginning with 8 are scheme codes. Only 2055 can match, and only for
				// ED25519 with SHA512 and the default padding; every other code is skipped.
				if (list[j] == IntrinsicHashAlgorithm)
				{
					if ((ushort)((list[j] << 8) | list[j + 1]) == 2055 && paddingScheme == default(SignaturePaddingScheme) && keyAlgorithm == KeyAlgorithm.ED25519 && hashAlgorithm.GetValueOrDefault() == SignatureHashAlgorithm.SHA512)
					{
						return true;
					}
					continue;
				}
				// Otherwise the first byte must name the requested hash and the second the
				// requested key type; any mismatch moves on to the next entry.
				switch ((gndqn)list[j])
				{
					case gndqn.tufew:
						if (hashAlgorithm.GetValueOrDefault() != SignatureHashAlgorithm.SHA1)
						{
							continue;
						}
						break;
					case gndqn.glorx:
						if (hashAlgorithm.GetValueOrDefault() != SignatureHashAlgorithm.SHA256)
						{
							continue;
						}
						break;
					case gndqn.wrttg:
						if (hashAlgorithm.GetValueOrDefault() != SignatureHashAlgorithm.SHA384)
						{
							continue;
						}
						break;
					case gndqn.ddjmm:
						if (hashAlgorithm.GetValueOrDefault() != SignatureHashAlgorithm.SHA512)
						{
							continue;
						}
						break;
					default:
						continue;
				}
				switch ((irwwv)list[j + 1])
				{
					case irwwv.dvoii:
						if (keyAlgorithm == KeyAlgorithm.RSA)
						{
							return true;
						}
						break;
					case irwwv.setgn:
						if (keyAlgorithm == KeyAlgorithm.DSA)
						{
							return true;
						}
						break;
					case irwwv.kpaid:
						if (keyAlgorithm == KeyAlgorithm.ECDsa)
						{
							return true;
						}
						break;
				}
			}
			// Reached when no entry matched, including when the list holds only its length prefix.
			return false;
		}
	}
}
