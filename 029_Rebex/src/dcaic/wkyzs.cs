/*
 * Base for messages that carry a one-byte type and a 24-bit length header, plus static helpers for
 * two-byte hash and key algorithm codes. mmwfx picks the concrete message from the type byte at
 * p1. zxusi decodes one code pair and vlvyp encodes one, each moving the offset forward by 2.
 * eungp, zfkjw and dbiyn search a length-prefixed list of such pairs, the shape that hpmie in the
 * derived falue checks, to choose a hash that the list allows for a key algorithm.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace dcaic
{
	internal abstract class wkyzs : yxljh
	{
		private hnyox messageType;

		/// <summary>
		/// Writes the 4-byte header: the type, then fqwne minus 4 as a 24-bit big-endian count. For
		/// example, fqwne 0x10004 gives the type followed by 01, 00, 00. Overrides such as xgscn's
		/// call it.
		/// </summary>
		public override void zswja(byte[] p0, int p1)
		{
			int length = this.fqwne - 4;
			p0[p1 + 0] = (byte)this.messageType;
			p0[p1 + 1] = (byte)(length >> 16 & 0xFF);
			p0[p1 + 2] = (byte)(length >> 8 & 0xFF);
			p0[p1 + 3] = (byte)(length & 0xFF);
		}

		public hnyox nfude
		{
			get
			{
				return this.messageType;
			}
		}

		/// <summary>
		/// Every instance passes upnht.oayoy to yxljh, and the type byte is fixed at construction.
		/// </summary>
		public wkyzs(hnyox type) : base(upnht.oayoy)
		{
			this.messageType = type;
		}

		/// <summary>
		/// p2 is passed on to each constructor. Types 3 to 10 and any unlisted byte return null, so
		/// callers must handle null. Types 12, 13 and 15 also receive p3, and only type 12 receives
		/// p4.
		/// </summary>
		public static wkyzs mmwfx(byte[] p0, int p1, int p2, qaafn p3, iafcw p4)
		{
			switch (p0[p1])
			{
				case 0:
					return new xgscn(p0, p1, p2);
				case 1:
					return new lyyrc(p0, p1, p2);
				case 2:
					return new xmyqt(p0, p1, p2);
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					return null;
				case 11:
					return new lbise(p0, p1, p2);
				case 12:
					return new uyroz(p0, p1, p2, p3, p4);
				case 13:
					return new yfxng(p0, p1, p2, p3);
				case 14:
					return new eebcl(p0, p1, p2);
				case 15:
					return new vuvtn(p0, p1, p2, p3);
				case 16:
					return new xdwtk(p0, p1, p2);
				case 20:
					return new zmfio(p0, p1, p2);
				default:
					return null;
			}
		}

		protected static void zxusi(byte[] p0, ref int p1, out SignatureHashAlgorithm? p2, out KeyAlgorithm? p3, out ybldd p4)
		{
			p4 = null;
			// A first byte of 8 marks a code that is read as one big-endian ushort and mapped only
			// to RSA with PSS. In that case p2 becomes Unsupported and p4 carries the hash and
			// padding. Other codes take the hash from the first byte and the key from the second,
			// leaving p4 null.
			if (p0[p1] == 8)
			{
				HashingAlgorithmId hashAlgorithm;
				switch ((zsxtg)(ushort)(p0[p1] << 8 | p0[p1 + 1]))
				{
				case zsxtg.cfpbo:
					hashAlgorithm = HashingAlgorithmId.SHA256;
					break;
				case zsxtg.doasn:
					hashAlgorithm = HashingAlgorithmId.SHA384;
					break;
				case zsxtg.kqfno:
					hashAlgorithm = HashingAlgorithmId.SHA512;
					break;
				default:
					throw new iaqea(pjdwm.aomef, ex.fm(109));
				}
				p4 = new ybldd { tstpz = hashAlgorithm, celws = SignaturePaddingScheme.Pss };
				p2 = new SignatureHashAlgorithm?(SignatureHashAlgorithm.Unsupported);
				p3 = new KeyAlgorithm?(KeyAlgorithm.RSA);
				p1 += 2;
				return;
			}
			switch ((ucdtz)p0[p1])
			{
			case ucdtz.knnaa:
				// knnaa is rejected with its own message, separate from unknown bytes.
				throw new iaqea(pjdwm.aomef, ex.fm(24279));
			case ucdtz.ulwlp:
				p2 = new SignatureHashAlgorithm?(SignatureHashAlgorithm.SHA1);
				break;
			case ucdtz.zeifs:
				p2 = new SignatureHashAlgorithm?(SignatureHashAlgorithm.SHA256);
				break;
			case ucdtz.epntg:
				p2 = new SignatureHashAlgorithm?(SignatureHashAlgorithm.SHA384);
				break;
			case ucdtz.rghcg:
				p2 = new SignatureHashAlgorithm?(SignatureHashAlgorithm.SHA512);
				break;
			default:
				throw new iaqea(pjdwm.aomef, ex.fm(109));
			}
			switch ((ojavk)p0[p1 + 1])
			{
			case ojavk.ywdrp:
				p3 = new KeyAlgorithm?(KeyAlgorithm.RSA);
				break;
			case ojavk.tjvzy:
				p3 = new KeyAlgorithm?(KeyAlgorithm.DSA);
				break;
			case ojavk.elbin:
				p3 = new KeyAlgorithm?(KeyAlgorithm.ECDsa);
				break;
			default:
				throw new iaqea(pjdwm.aomef, ex.fm(109));
			}
			p1 += 2;
		}

		/// <summary>
		/// Inverse of the byte-pair path of zxusi: writes the hash byte and then the key byte at
		/// p3, advancing p3 by 2. PSS codes are never produced here, and MD5, SHA224 or any other
		/// unmapped value throws. The buffer needs two free bytes at p3.
		/// </summary>
		protected static void vlvyp(SignatureHashAlgorithm p0, KeyAlgorithm p1, byte[] p2, ref int p3)
		{
			byte b;
			switch (p0)
			{
				case SignatureHashAlgorithm.MD5:
				case SignatureHashAlgorithm.SHA224:
					throw new iaqea(pjdwm.aomef, ex.fm(24279));
				case SignatureHashAlgorithm.SHA1:
					b = (byte)ucdtz.ulwlp;
					break;
				case SignatureHashAlgorithm.SHA256:
					b = (byte)ucdtz.zeifs;
					break;
				case SignatureHashAlgorithm.SHA384:
					b = (byte)ucdtz.epntg;
					break;
				case SignatureHashAlgorithm.SHA512:
					b = (byte)ucdtz.rghcg;
					break;
				default:
					throw new iaqea(pjdwm.aomef, ex.fm(24279));
			}
			
			p2[p3] = b;

			p3 += 1;
			byte b2;
			switch (p1)
			{
				case KeyAlgorithm.RSA:
					b2 = (byte)ojavk.ywdrp;
					break;
				case KeyAlgorithm.DSA:
					b2 = (byte)ojavk.tjvzy;
					break;
				case KeyAlgorithm.ECDsa:
					b2 = (byte)ojavk.elbin;
					break;
				default:
					throw new iaqea(pjdwm.aomef, ex.fm(24279));
			}
	
			p2[p3] = b2;
			
			p3 += 1;
		}

		/// <summary>
		/// Keeps p2 when the list allows it with key p1. Otherwise it falls back in the order
		/// SHA256, SHA384, SHA512, SHA1. For example, with a list holding SHA1 and SHA384 for RSA,
		/// p2 SHA1 returns SHA1, but p2 Unsupported returns SHA384.
		/// </summary>
		internal static SignatureHashAlgorithm eungp(djcwl<byte> p0, KeyAlgorithm p1, SignatureHashAlgorithm p2)
		{
			if (p2 != SignatureHashAlgorithm.Unsupported && zfkjw(p0, p1, p2))
			{
				return p2;
			}
			if (zfkjw(p0, p1, SignatureHashAlgorithm.SHA256))
			{
				return SignatureHashAlgorithm.SHA256;
			}
			if (zfkjw(p0, p1, SignatureHashAlgorithm.SHA384))
			{
				return SignatureHashAlgorithm.SHA384;
			}
			if (zfkjw(p0, p1, SignatureHashAlgorithm.SHA512))
			{
				return SignatureHashAlgorithm.SHA512;
			}
			if (zfkjw(p0, p1, SignatureHashAlgorithm.SHA1))
			{
				return SignatureHashAlgorithm.SHA1;
			}
			return SignatureHashAlgorithm.Unsupported;
		}

		/// <summary>
		/// Checks with the default padding, so the two-byte PSS codes are never matched here.
		/// </summary>
		internal static bool zfkjw(djcwl<byte> p0, KeyAlgorithm p1, SignatureHashAlgorithm p2)
		{
			return wkyzs.dbiyn(p0, p1, p2, SignaturePaddingScheme.Default);
		}

		internal static bool dbiyn(djcwl<byte> p0, KeyAlgorithm p1, SignatureHashAlgorithm p2, SignaturePaddingScheme p3)
		{
			// When pczvw holds, every combination is accepted. Otherwise entries are scanned from
			// index 2, skipping the two-byte length prefix.
			if (!p0.pczvw)
			{
				if (p3 == SignaturePaddingScheme.Pss)
				{
					// PSS matches only for RSA with SHA256, SHA384 or SHA512, comparing both bytes
					// as one code.
					if (p1 == KeyAlgorithm.RSA)
					{
						zsxtg x;
						switch (p2)
						{
							case SignatureHashAlgorithm.SHA256:
								x = zsxtg.cfpbo;
								break;
							case SignatureHashAlgorithm.SHA384:
								x = zsxtg.doasn;
								break;
							case SignatureHashAlgorithm.SHA512:
								x = zsxtg.kqfno;
								break;
							default:
								return false;
						}
					
						
						for (int i = 2; i < p0.usduw; i += 2)
						{
							if (((ushort)(p0[i] << 8 | p0[i + 1])) == (ushort)x)
							{
								return true;
							}
						}
					}
				}
				else
				{
					
					for (int j = 2; j < p0.usduw; j += 2)
					{
						// An entry matches only when its hash byte equals p2 and its key byte
						// equals p1; any other pair moves the scan on to the next one.
						switch ((ucdtz)p0[j])
						{
						case ucdtz.ulwlp:
							if (p2 != SignatureHashAlgorithm.SHA1)
							{
								continue;
							}
							break;
						case ucdtz.zeifs:
							if (p2 != SignatureHashAlgorithm.SHA256)
							{
								continue;
							}
							break;
						case ucdtz.epntg:
							if (p2 != SignatureHashAlgorithm.SHA384)
							{
								continue;
							}
							break;
						case ucdtz.rghcg:
							if (p2 != SignatureHashAlgorithm.SHA512)
							{
								continue;
							}
							break;
						default:
							continue;
						}
						
						switch ((ojavk)p0[j + 1])
						{
						case ojavk.ywdrp:
							if (p1 == KeyAlgorithm.RSA)
							{
								return true;
							}
							continue;
						case ojavk.tjvzy:
							if (p1 == KeyAlgorithm.DSA)
							{
								return true;
							}
							continue;
						case ojavk.elbin:
							if (p1 == KeyAlgorithm.ECDsa)
							{
								return true;
							}
							continue;
						}
					}
				}
			}
			else
			{
				return true;
			}
			return false;
		}
	}
}
