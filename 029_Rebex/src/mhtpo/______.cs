/*
 * Defines protocol message records that write themselves into a buffer the caller supplies: an
 * alert with a level byte and a description byte, a change-cipher-spec message, and handshake
 * messages. The message types report their encoded size through vqrut and write that many bytes
 * starting at an offset through pikkr, so a caller sizes the buffer from vqrut before calling
 * pikkr. HandshakeMessage.Parse picks a concrete handshake type from the first byte of received
 * data. The signature-algorithm helpers translate between two-byte wire codes and library enums.
 * ExtensibleHandshakeMessage walks a raw extension block to find one extension, and the
 * signature-algorithm list it returns feeds IsAlgorithmSupported and SelectHashAlgorithm.
 */
using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace mhtpo;

/// <summary>
/// Alert record with a two-byte body, level first and description second. Both are stored as raw
/// bytes, so the byte constructor keeps values that no enum member names.
/// </summary>
[Serializable]
internal class AlertMessage : yxwix
{
	private byte alertLevel;

	private byte alertDescription;

	public byte Level => alertLevel;

	public byte Description => alertDescription;

	/// <summary>
	/// Only level 1 paired with one of the listed description codes is non-fatal; any other level,
	/// or level 1 with an unlisted code, is fatal. For example, level 1 with description 0 gives
	/// false, level 1 with 10 gives true, and level 2 with 0 gives true.
	/// </summary>
	public bool IsFatal
	{
		get
		{
			switch (alertLevel)
			{
			case 1:
				switch (alertDescription)
				{
				case 0:
				case 42:
				case 43:
				case 44:
				case 45:
				case 46:
				case 51:
				case 90:
				case 100:
					return false;
				}
				break;
			}
			return true;
		}
	}

	public bool IsCloseNotify => alertDescription == 0;

	/// <summary>
	/// Encoded size in bytes; pikkr writes exactly this many bytes starting at offset.
	/// </summary>
	public override int vqrut => 2;

	public override void pikkr(byte[] buffer, int offset)
	{
		buffer[offset] = alertLevel;
		buffer[offset + 1] = alertDescription;
	}

	/// <summary>
	/// Both constructors tag the record with cvstt.crmom; this overload only narrows its enum
	/// arguments to bytes.
	/// </summary>
	public AlertMessage(hukif level, nhcrf description)
		: base(cvstt.crmom)
	{
		alertLevel = (byte)level;
		alertDescription = (byte)description;
	}

	public AlertMessage(byte level, byte description)
		: base(cvstt.crmom)
	{
		alertLevel = level;
		alertDescription = description;
	}

	/// <summary>
	/// Level ujyvw gets a fixed prefix before the description name. Any other level, including an
	/// unknown value, is shown as its level name, then a separator, then the description name.
	/// </summary>
	public override string ToString()
	{
		string text = GetDescriptionName((nhcrf)alertDescription);
		if ((hukif)alertLevel == hukif.ujyvw)
		{
			return et.fi(181) + text;
		}
		return GetLevelName((hukif)alertLevel) + et.fi(188) + text;
	}

	public static string GetLevelName(hukif level)
	{
		string result = level switch
		{
			hukif.ujyvw => et.fi(196), 
			hukif.pjchd => et.fi(204), 
			_ => et.fi(13784), 
		};
		return result;
	}

	public static string GetDescriptionName(nhcrf description)
	{
		// Zero is tested before the switch and answered directly. Any code the switch does not
		// list falls to the default name.
		if (description == 0)
		{
			return et.fi(202);
		}
		string result = description switch
		{
			nhcrf.bmbqr => et.fi(222), 
			nhcrf.xxlwi => et.fi(232), 
			nhcrf.euuos => et.fi(253), 
			nhcrf.dalrv => et.fi(270), 
			nhcrf.jzfkb => et.fi(285), 
			nhcrf.opzwk => et.fi(298), 
			nhcrf.ipsqs => et.fi(315), 
			nhcrf.brimy => et.fi(329), 
			nhcrf.xxcns => et.fi(344), 
			nhcrf.uonoz => et.fi(375), 
			nhcrf.ugtdc => et.fi(386), 
			nhcrf.cgrod => et.fi(413), 
			nhcrf.hxomz => et.fi(424), 
			nhcrf.obewr => et.fi(441), 
			nhcrf.lsztx => et.fi(451), 
			nhcrf.lwrsh => et.fi(464), 
			nhcrf.aclwp => et.fi(484), 
			nhcrf.bwpnp => et.fi(489), 
			nhcrf.uatjr => et.fi(507), 
			nhcrf.ajpnd => et.fi(1547), 
			nhcrf.skqxo => et.fi(1568), 
			nhcrf.bhzgq => et.fi(1590), 
			nhcrf.fozhc => et.fi(1595), 
			_ => et.fi(1611), 
		};
		return result;
	}
}
/// <summary>
/// Change-cipher-spec record whose one-byte body is always the value 1.
/// </summary>
internal class ChangeCipherSpecMessage : yxwix
{
	public override int vqrut => 1;

	public override void pikkr(byte[] buffer, int offset)
	{
		buffer[offset] = 1;
	}

	public ChangeCipherSpecMessage()
		: base(cvstt.fdtzb)
	{
	}
}
/// <summary>
/// Base for handshake messages. Subclasses define vqrut as the full size, including the four-byte
/// header that pikkr writes here.
/// </summary>
internal abstract class HandshakeMessage : yxwix
{
	private ligxh messageType;

	/// <summary>
	/// Writes the header: the type byte, then the body length vqrut - 4 as a 24-bit big-endian
	/// value. For vqrut 300, the length 296 is written as 0x00, 0x01, 0x28. Subclass bodies follow
	/// at offset + 4.
	/// </summary>
	public override void pikkr(byte[] buffer, int offset)
	{
		int num = vqrut - 4;
		buffer[offset] = (byte)messageType;
		buffer[offset + 1] = (byte)((num >> 16) & 0xFF);
		buffer[offset + 2] = (byte)((num >> 8) & 0xFF);
		buffer[offset + 3] = (byte)(num & 0xFF);
	}

	public ligxh MessageType => messageType;

	public HandshakeMessage(ligxh type)
		: base(cvstt.abhul)
	{
		messageType = type;
	}

	/// <summary>
	/// Dispatches on the type byte at offset and passes the same buffer region to the matching
	/// constructor. Codes 3 to 10 and any unlisted code yield null, so callers must handle a null
	/// result. Only some types receive context or settings.
	/// </summary>
	public static HandshakeMessage Parse(byte[] buffer, int offset, int length, cwsxa context, necku settings)
	{
		switch ((ushort)buffer[offset])
		{
		case 0:
			return new HelloRequestMessage(buffer, offset, length);
		case 1:
			return new clvdh(buffer, offset, length);
		case 2:
			return new pkuue(buffer, offset, length);
		case 11:
			return new lddmi(buffer, offset, length);
		case 12:
			return new iaaso(buffer, offset, length, context, settings);
		case 13:
			return new oqrck(buffer, offset, length, context);
		case 14:
			return new vcbeg(buffer, offset, length);
		case 15:
			return new sbqea(buffer, offset, length, context);
		case 16:
			return new doxez(buffer, offset, length);
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			break;
		case 20:
			return new hbuna(buffer, offset, length);
		}
		return null;
	}

	/// <summary>
	/// Reads a two-byte signature algorithm at offset and advances offset by 2 on success. Any
	/// unrecognized code throws ogzke with nhcrf.svujc and leaves offset unchanged.
	/// </summary>
	protected static void ReadSignatureAlgorithm(byte[] buffer, ref int offset, out SignatureHashAlgorithm? hashAlgorithm, out KeyAlgorithm? keyAlgorithm, out lddco signatureParameters)
	{
		signatureParameters = null;
		byte hash = buffer[offset];
		// A first byte of 8 marks a combined code: both bytes form one big-endian value naming a
		// PSS hash. The result is RSA, with hashAlgorithm set to the -1 sentinel and the actual
		// hash carried in signatureParameters.
		if (hash == 8)
		{
			HashingAlgorithmId hashingAlgorithm;
			switch ((zsiev)(ushort)((hash << 8) | buffer[offset + 1]))
			{
			case zsiev.bpwxg:
				hashingAlgorithm = HashingAlgorithmId.SHA256;
				break;
			case zsiev.oukdf:
				hashingAlgorithm = HashingAlgorithmId.SHA384;
				break;
			case zsiev.ckoba:
				hashingAlgorithm = HashingAlgorithmId.SHA512;
				break;
			default:
				throw new ogzke(nhcrf.svujc, et.fi(24119));
			}
			signatureParameters = new lddco
			{
				tlpeb = hashingAlgorithm,
				ahnzb = SignaturePaddingScheme.Pss
			};
			hashAlgorithm = (SignatureHashAlgorithm)(-1);
			keyAlgorithm = KeyAlgorithm.RSA;
			offset += 2;
			return;
		}
		// Otherwise the first byte names the hash and the second names the key. The value rmqgw is
		// rejected with a different message than other unknown values.
		switch ((aifvx)hash)
		{
		case aifvx.rmqgw:
			throw new ogzke(nhcrf.svujc, et.fi(1624));
		case aifvx.lzpcx:
			hashAlgorithm = SignatureHashAlgorithm.SHA1;
			break;
		case aifvx.cheoo:
			hashAlgorithm = SignatureHashAlgorithm.SHA256;
			break;
		case aifvx.qlnin:
			hashAlgorithm = SignatureHashAlgorithm.SHA384;
			break;
		case aifvx.uwjwk:
			hashAlgorithm = SignatureHashAlgorithm.SHA512;
			break;
		default:
			throw new ogzke(nhcrf.svujc, et.fi(24119));
		}
		switch ((dccus)buffer[offset + 1])
		{
		case dccus.ortpm:
			keyAlgorithm = KeyAlgorithm.RSA;
			break;
		case dccus.gtkac:
			keyAlgorithm = KeyAlgorithm.DSA;
			break;
		case dccus.crxjo:
			keyAlgorithm = KeyAlgorithm.ECDsa;
			break;
		default:
			throw new ogzke(nhcrf.svujc, et.fi(24119));
		}
		offset += 2;
	}

	/// <summary>
	/// Mirrors the non-PSS branch of ReadSignatureAlgorithm: writes the hash byte, then the key
	/// byte, advancing offset by one after each. If the key algorithm is rejected, the hash byte
	/// has already been written and offset has already moved by one.
	/// </summary>
	protected static void WriteSignatureAlgorithm(SignatureHashAlgorithm hashAlgorithm, KeyAlgorithm keyAlgorithm, byte[] buffer, ref int offset)
	{
		aifvx hash;
		switch (hashAlgorithm)
		{
		case SignatureHashAlgorithm.SHA1:
			hash = aifvx.lzpcx;
			break;
		case SignatureHashAlgorithm.SHA256:
			hash = aifvx.cheoo;
			break;
		case SignatureHashAlgorithm.SHA384:
			hash = aifvx.qlnin;
			break;
		case SignatureHashAlgorithm.SHA512:
			hash = aifvx.uwjwk;
			break;
		default:
			throw new ogzke(nhcrf.svujc, et.fi(1624));
		}
		buffer[offset] = (byte)hash;
		offset++;
		dccus key;
		switch (keyAlgorithm)
		{
		case KeyAlgorithm.RSA:
			key = dccus.ortpm;
			break;
		case KeyAlgorithm.DSA:
			key = dccus.gtkac;
			break;
		case KeyAlgorithm.ECDsa:
			key = dccus.crxjo;
			break;
		default:
			throw new ogzke(nhcrf.svujc, et.fi(1624));
		}
		buffer[offset] = (byte)key;
		offset++;
	}

	/// <summary>
	/// Returns the preferred hash when it is set and supported. Otherwise it returns the first
	/// supported of SHA256, SHA384, SHA512 and SHA1, else the -1 sentinel. All checks assume Pkcs1
	/// padding. For example, with a preferred SHA1 the list lacks and a list holding SHA384 and
	/// SHA512 for the key, SHA384 is chosen.
	/// </summary>
	internal static SignatureHashAlgorithm SelectHashAlgorithm(didvb<byte> supportedAlgorithms, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferredAlgorithm)
	{
		if ((int)preferredAlgorithm != -1 && IsAlgorithmSupported(supportedAlgorithms, keyAlgorithm, preferredAlgorithm))
		{
			return preferredAlgorithm;
		}
		if (IsAlgorithmSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA256))
		{
			return SignatureHashAlgorithm.SHA256;
		}
		if (IsAlgorithmSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA384))
		{
			return SignatureHashAlgorithm.SHA384;
		}
		if (IsAlgorithmSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA512))
		{
			return SignatureHashAlgorithm.SHA512;
		}
		if (IsAlgorithmSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA1))
		{
			return SignatureHashAlgorithm.SHA1;
		}
		return (SignatureHashAlgorithm)(-1);
	}

	internal static bool IsAlgorithmSupported(didvb<byte> supportedAlgorithms, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm hashAlgorithm)
	{
		return IsAlgorithmSupported(supportedAlgorithms, keyAlgorithm, hashAlgorithm, SignaturePaddingScheme.Pkcs1);
	}

	/// <summary>
	/// When tacgp is false on the list, every combination is reported as supported. The list keeps
	/// its two-byte length prefix, so scanning starts at index 2 and steps through two-byte
	/// entries.
	/// </summary>
	internal static bool IsAlgorithmSupported(didvb<byte> supportedAlgorithms, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm hashAlgorithm, SignaturePaddingScheme paddingScheme)
	{
		if (!supportedAlgorithms.tacgp)
		{
			return true;
		}
		// PSS is accepted only for RSA with SHA256, SHA384 or SHA512, matched against each entry
		// as a whole two-byte code.
		if (paddingScheme == SignaturePaddingScheme.Pss)
		{
			if (keyAlgorithm != KeyAlgorithm.RSA)
			{
				return false;
			}
			zsiev code;
			switch (hashAlgorithm)
			{
			case SignatureHashAlgorithm.SHA256:
				code = zsiev.bpwxg;
				break;
			case SignatureHashAlgorithm.SHA384:
				code = zsiev.oukdf;
				break;
			case SignatureHashAlgorithm.SHA512:
				code = zsiev.ckoba;
				break;
			default:
				return false;
			}
			for (int i = 2; i < supportedAlgorithms.sozgo; i += 2)
			{
				if ((ushort)((supportedAlgorithms[i] << 8) | supportedAlgorithms[i + 1]) == (ushort)code)
				{
					return true;
				}
			}
		}
		else
		{
			// Non-PSS entries match in two steps: the first byte must map to the requested hash,
			// then the second must map to the requested key. Entries that fail either step are
			// skipped.
			for (int i = 2; i < supportedAlgorithms.sozgo; i += 2)
			{
				switch ((aifvx)supportedAlgorithms[i])
				{
				case aifvx.lzpcx:
					if (hashAlgorithm != SignatureHashAlgorithm.SHA1)
					{
						continue;
					}
					break;
				case aifvx.cheoo:
					if (hashAlgorithm != SignatureHashAlgorithm.SHA256)
					{
						continue;
					}
					break;
				case aifvx.qlnin:
					if (hashAlgorithm != SignatureHashAlgorithm.SHA384)
					{
						continue;
					}
					break;
				case aifvx.uwjwk:
					if (hashAlgorithm != SignatureHashAlgorithm.SHA512)
					{
						continue;
					}
					break;
				default:
					continue;
				}
				switch ((dccus)supportedAlgorithms[i + 1])
				{
				case dccus.ortpm:
					if (keyAlgorithm == KeyAlgorithm.RSA)
					{
						return true;
					}
					break;
				case dccus.gtkac:
					if (keyAlgorithm == KeyAlgorithm.DSA)
					{
						return true;
					}
					break;
				case dccus.crxjo:
					if (keyAlgorithm == KeyAlgorithm.ECDsa)
					{
						return true;
					}
					break;
				}
			}
		}
		return false;
	}
}
internal abstract class ExtensibleHandshakeMessage : HandshakeMessage
{
	protected const long ExtensionMask1 = 584408090732398591L;

	protected const long ExtensionMask2 = 289079130408878080L;

	protected const long ExtensionMask3 = 211106568599552L;

	protected const long ExtensionMask4 = 8926398345262397440L;

	protected const long ExtensionMask5 = 296960497402511360L;

	protected const long ExtensionMask6 = 8349673709144899584L;

	protected const long ExtensionMask7 = 2073L;

	protected const long ExtensionMask8 = 196992L;

	protected const long ExtensionMask9 = 5764607523035287595L;

	protected byte[] extensions;

	public byte[] Extensions => extensions;

	public ExtensibleHandshakeMessage(ligxh type)
		: base(type)
	{
	}

	/// <summary>
	/// Returns the signature-algorithm extension body after checking that its length is even and
	/// that its leading big-endian count plus two equals its size. An absent extension is returned
	/// unchecked. A body of 00 04 04 01 05 01 passes, since 4 + 2 = 6 bytes.
	/// </summary>
	public didvb<byte> GetSignatureAlgorithms()
	{
		didvb<byte> array = GetExtension(kfioe.vduwq);
		if (!array.tacgp)
		{
			return array;
		}
		if ((array.sozgo & 1) != 0 || (array[0] << 8) + array[1] + 2 != array.sozgo)
		{
			throw new ogzke(nhcrf.dalrv, et.fi(1654));
		}
		return array;
	}

	/// <summary>
	/// Scans the extension block record by record: type, length, then data. A matching type returns
	/// its data, and other records are skipped by their length. Returns agtgg when there is no
	/// block or no match.
	/// </summary>
	public didvb<byte> GetExtension(kfioe extensionType, bool includeType = false)
	{
		if (extensions != null)
		{
			mkkwr reader = new mkkwr(extensions);
			int num = reader.dawes - 1;
			while (reader.lenfv < num)
			{
				int type = reader.oyihk();
				didvb<byte> typeBytes = didvb<byte>.agtgg;
				// With includeType, the next two bytes are copied and lenfv is moved back by two,
				// so the following oyihk still reads them. The returned data is then combined with
				// that copy through kaabp.
				if (includeType)
				{
					typeBytes = wdshk.ksttm<byte>(reader.xiaur(2));
					reader.lenfv -= 2;
				}
				int count = reader.oyihk();
				if (type == (int)extensionType)
				{
					byte[] data = reader.xiaur(count);
					if (!includeType)
					{
						return (didvb<byte>)data;
					}
					return wdshk.ksttm<byte>(data).kaabp(typeBytes);
				}
				reader.zvzmd(count);
			}
		}
		return didvb<byte>.agtgg;
	}
}
/// <summary>
/// Hello request with no body: its size is only the four-byte header, so the parsing constructor
/// reads nothing from the buffer.
/// </summary>
internal class HelloRequestMessage : HandshakeMessage
{
	public override int vqrut => 4;

	public override void pikkr(byte[] buffer, int offset)
	{
		base.pikkr(buffer, offset);
	}

	public HelloRequestMessage(byte[] buffer, int offset, int length)
		: base(ligxh.bglmz)
	{
	}

	public HelloRequestMessage()
		: base(ligxh.bglmz)
	{
	}
}
