/*
 * Serves as the base for handshake messages, writing each one's 4-byte header: a type byte and a
 * 24-bit big-endian body length. The static factory hhqit builds the concrete subclass that
 * matches the first byte of a buffer. The static helpers read and write two-byte hash and
 * signature algorithm pairs. They also test a hash against a byte list of such pairs, and pick one
 * from it.
 */
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace ffvwx;

internal abstract class bjupv : zotxy
{
	private dttas handshakeType;

	/// <summary>
	/// Subclasses write their body after these four bytes. Because djpro includes the header, a
	/// djpro of 300 gives a length of 296, written as 0x00, 0x01, 0x28.
	/// </summary>
	public override void qyhmt(byte[] p0, int p1)
	{
		int length = djpro - 4;
		p0[p1] = (byte)handshakeType;
		p0[p1 + 1] = (byte)(length >> 16 & 0xFF);
		p0[p1 + 2] = (byte)(length >> 8 & 0xFF);
		p0[p1 + 3] = (byte)(length & 0xFF);
	}

	public dttas fddji => handshakeType;

	public bjupv(dttas type)
		: base(lfbte.zqoun)
	{
		handshakeType = type;
	}

	/// <summary>
	/// Dispatches on the type byte at p0[p1]; only the two constructors that take them receive p3
	/// and p4. An unknown type byte returns null rather than throwing, so the caller must handle
	/// null.
	/// </summary>
	public static bjupv hhqit(byte[] p0, int p1, int p2, csflp p3, ssuhw p4)
	{
		switch (p0[p1])
		{
		case 0:
			return new trffu(p0, p1, p2);
		case 1:
			return new swkuu(p0, p1, p2);
		case 2:
			return new yatrz(p0, p1, p2);
		case 11:
			return new zszhv(p0, p1, p2);
		case 12:
			return new xxkgm(p0, p1, p2, p3, p4);
		case 13:
			return new zlygd(p0, p1, p2, p3);
		case 14:
			return new ftjzq(p0, p1, p2);
		case 15:
			return new bumqf(p0, p1, p2, p3);
		case 16:
			return new cdyab(p0, p1, p2);
		case 20:
			return new crtme(p0, p1, p2);
		default:
			return null;
		}
	}

	/// <summary>
	/// Reads the two-byte pair at p1 and advances p1 by 2 only on success. Any unmapped byte throws
	/// znrhp with code 80 and leaves p1 unchanged.
	/// </summary>
	protected static void aletu(byte[] p0, ref int p1, out SignatureHashAlgorithm? p2, out KeyAlgorithm? p3, out xzhkt p4)
	{
		p4 = null;
		byte b = p0[p1];
		// A first byte of 8 makes both bytes one big-endian 16-bit scheme code. Only three codes
		// are accepted, each mapped to a hash id stored in p4 with padding scheme 2.
		if (b == 8)
		{
			ltpjm scheme = (ltpjm)((b << 8) | p0[p1 + 1]);
			p4 = new xzhkt
			{
				rkpvo = ((scheme != ltpjm.zieem) ? ((scheme != ltpjm.yxgkm) ? ((scheme != ltpjm.sllaq) ? throw new znrhp((myckz)80, et.fi(24224)) : ((HashingAlgorithmId)5)) : ((HashingAlgorithmId)4)) : ((HashingAlgorithmId)3)),
				yxdlc = (SignaturePaddingScheme)2
			};
			// Sets p2 to -1, the value aqoyi treats as no preferred hash, because the hash here
			// travels in p4.
			p2 = new SignatureHashAlgorithm?((SignatureHashAlgorithm)(-1));
			p3 = new KeyAlgorithm?((KeyAlgorithm)0);
			p1 += 2;
			return;
		}
		// Otherwise the first byte selects the hash and the second byte selects the key algorithm.
		yzksy hashId = (yzksy)b;
		SignatureHashAlgorithm value = hashId switch
		{
			yzksy.rryac => throw new znrhp((myckz)80, et.fi(1741)), 
			yzksy.frdwo => (SignatureHashAlgorithm)1, 
			yzksy.nzwat => (SignatureHashAlgorithm)4, 
			yzksy.wpvby => (SignatureHashAlgorithm)5, 
			yzksy.tctze => (SignatureHashAlgorithm)6, 
			_ => throw new znrhp((myckz)80, et.fi(24224)), 
		};
		p2 = new SignatureHashAlgorithm?(value);
		KeyAlgorithm value2 = (qmtrc)p0[p1 + 1] switch
		{
			qmtrc.nnnzc => (KeyAlgorithm)0, 
			qmtrc.qrvlg => (KeyAlgorithm)1, 
			qmtrc.vvfjg => (KeyAlgorithm)3, 
			_ => throw new znrhp((myckz)80, et.fi(24224)), 
		};
		p3 = new KeyAlgorithm?(value2);
		p1 += 2;
	}

	/// <summary>
	/// Writes the inverse of aletu's ordinary branch: a hash byte, then a key byte, each advancing
	/// p3 by one. A throw on the key leaves the hash byte already written and p3 one step ahead.
	/// </summary>
	protected static void vhaes(SignatureHashAlgorithm p0, KeyAlgorithm p1, byte[] p2, ref int p3)
	{
		yzksy hashId = p0 switch
		{
			SignatureHashAlgorithm.None => throw new znrhp((myckz)80, et.fi(1741)), 
			SignatureHashAlgorithm.MD5 => yzksy.frdwo, 
			SignatureHashAlgorithm.SHA256 => yzksy.nzwat, 
			SignatureHashAlgorithm.SHA384 => yzksy.wpvby, 
			SignatureHashAlgorithm.SHA512 => yzksy.tctze, 
			_ => throw new znrhp((myckz)80, et.fi(1741)), 
		};
		p2[p3] = (byte)hashId;
		p3++;
		qmtrc signatureId = p1 switch
		{
			(KeyAlgorithm)0 => qmtrc.nnnzc, 
			(KeyAlgorithm)1 => qmtrc.qrvlg, 
			(KeyAlgorithm)3 => qmtrc.vvfjg, 
			_ => throw new znrhp((myckz)80, et.fi(1741)), 
		};
		p2[p3] = (byte)signatureId;
		p3++;
	}

	/// <summary>
	/// Returns p2 when it is not -1 and ksyfi accepts it. Otherwise it returns the first accepted
	/// of SHA256, SHA384, SHA512 and MD5, or -1 if none is accepted. Example: a list holding only
	/// SHA384 pairs with p2 = SHA512 yields SHA384.
	/// </summary>
	internal static SignatureHashAlgorithm aqoyi(ybzwi<byte> p0, KeyAlgorithm p1, SignatureHashAlgorithm p2)
	{
		if (p2 != (SignatureHashAlgorithm)(-1) && ksyfi(p0, p1, p2))
		{
			return p2;
		}
		if (ksyfi(p0, p1, SignatureHashAlgorithm.SHA256))
		{
			return SignatureHashAlgorithm.SHA256;
		}
		if (ksyfi(p0, p1, SignatureHashAlgorithm.SHA384))
		{
			return SignatureHashAlgorithm.SHA384;
		}
		if (ksyfi(p0, p1, SignatureHashAlgorithm.SHA512))
		{
			return SignatureHashAlgorithm.SHA512;
		}
		if (ksyfi(p0, p1, SignatureHashAlgorithm.MD5))
		{
			return SignatureHashAlgorithm.MD5;
		}
		return (SignatureHashAlgorithm)(-1);
	}

	internal static bool ksyfi(ybzwi<byte> p0, KeyAlgorithm p1, SignatureHashAlgorithm p2)
	{
		return quwdv(p0, p1, p2, (SignaturePaddingScheme)0);
	}

	/// <summary>
	/// Returns true at once when wjqvm is set, so aqoyi then keeps p2, or falls to SHA256.
	/// </summary>
	internal static bool quwdv(ybzwi<byte> p0, KeyAlgorithm p1, SignatureHashAlgorithm p2, SignaturePaddingScheme p3)
	{
		if (p0.wjqvm)
		{
			return true;
		}
		if (p3 == (SignaturePaddingScheme)2)
		{
			// Under padding scheme 2, only key algorithm 0 with SHA256, SHA384 or SHA512 can
			// match, and any other combination returns false.
			if (p1 == (KeyAlgorithm)0)
			{
				ltpjm scheme;
				switch (p2)
				{
				case SignatureHashAlgorithm.SHA256:
					scheme = ltpjm.zieem;
					break;
				case SignatureHashAlgorithm.SHA384:
					scheme = ltpjm.yxgkm;
					break;
				case SignatureHashAlgorithm.SHA512:
					scheme = ltpjm.sllaq;
					break;
				default:
					return false;
				}
				// Entries start after the two bytes at index 0, which bkfte checks as the list's
				// length prefix, and each entry is compared as a big-endian 16-bit value.
				for (int i = 2; i < p0.gscjz; i += 2)
				{
					if ((ushort)((p0[i] << 8) | p0[i + 1]) == (ushort)scheme)
					{
						return true;
					}
				}
			}
			return false;
		}
		for (int j = 2; j < p0.gscjz; j += 2)
		{
			// A hash byte that does not match p2 continues to the next pair; a match breaks out to
			// the key check below.
			switch ((yzksy)p0[j])
			{
			case yzksy.frdwo:
				if (p2 != SignatureHashAlgorithm.MD5)
				{
					continue;
				}
				break;
			case yzksy.nzwat:
				if (p2 != SignatureHashAlgorithm.SHA256)
				{
					continue;
				}
				break;
			case yzksy.wpvby:
				if (p2 != SignatureHashAlgorithm.SHA384)
				{
					continue;
				}
				break;
			case yzksy.tctze:
				if (p2 != SignatureHashAlgorithm.SHA512)
				{
					continue;
				}
				break;
			default:
				continue;
			}
			// A matching hash with a different key algorithm just moves on, so the whole list is
			// searched before returning false.
			switch ((qmtrc)p0[j + 1])
			{
			case qmtrc.nnnzc:
				if (p1 == (KeyAlgorithm)0)
				{
					return true;
				}
				break;
			case qmtrc.qrvlg:
				if (p1 == (KeyAlgorithm)1)
				{
					return true;
				}
				break;
			case qmtrc.vvfjg:
				if (p1 == (KeyAlgorithm)3)
				{
					return true;
				}
				break;
			}
		}
		return false;
	}
}
