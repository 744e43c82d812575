/*
 * Defines SSH wire messages as classes derived from fwwaz. Outgoing messages override yndko to
 * write a leading message-number byte through fwwaz.wzmfp and then their fields, in order, into a
 * pgkeh writer. Incoming messages have a constructor that reads a byte range through hflba. That
 * constructor first compares the leading byte with the expected number and throws svfwb with
 * "Unexpected packet" on a mismatch. KexInitPacket also negotiates: called on one instance with
 * the peer's packet as offer, its methods pick the first entry of the offer's list that this
 * instance also lists. They turn those picks into key-exchange, cipher, MAC and compression
 * choices.
 */
namespace tvxml;

using System;
using Rebex.Security.Cryptography;
using Rebex.Net;
using System.Text;

/// <summary>
/// Holds both sides of algorithm negotiation: one instance is built from local settings and another
/// is parsed from the peer. Its Get and Create methods are called on one with the other as offer.
/// </summary>
internal class KexInitPacket : fwwaz
{
	/// <summary>
	/// Sixteen bytes written unchanged right after the message number; negotiation never reads
	/// them.
	/// </summary>
	private byte[] cookie;

	private string[] languagesClientToServer;

	private string[] languagesServerToClient;

	/// <summary>
	/// Set only by the parsing constructor; a locally built packet keeps false and writes false.
	/// </summary>
	private bool firstKexPacketFollows;

	internal string[] KexAlgorithms { get; private set; }

	internal string[] HostKeyAlgorithms { get; private set; }

	internal string[] EncryptionAlgorithmsClientToServer { get; private set; }

	internal string[] EncryptionAlgorithmsServerToClient { get; private set; }

	internal string[] MacAlgorithmsClientToServer { get; private set; }

	internal string[] MacAlgorithmsServerToClient { get; private set; }

	internal string[] CompressionAlgorithmsClientToServer { get; private set; }

	internal string[] CompressionAlgorithmsServerToClient { get; private set; }

	public bool FirstKexPacketFollows => firstKexPacketFollows;

	/// <summary>
	/// True only when this packet lists "ext-info-s" and the offer lists "ext-info-c". Either
	/// marker alone gives false.
	/// </summary>
	public bool SupportsExtensionInfo(KexInitPacket offer)
	{
		if (
			Array.IndexOf(
				KexAlgorithms, "ext-info-s") >= 0)
		{
			
			return Array.IndexOf(
				offer.KexAlgorithms, "ext-info-c")
				>= 0;
		}
		
		return false;
	}

	/// <summary>
	/// Looks only at this instance's key-exchange list, so the answer depends on which packet it is
	/// called on.
	/// </summary>
	public bool SupportsStrictKex()
	{
		return Array.IndexOf(KexAlgorithms, "kex-strict-s-v00@openssh.com") 
			>= 0;
	}

	/// <summary>
	/// Compares only the first key-exchange and first host-key names. An empty list on either side
	/// gives false before any index is read.
	/// </summary>
	public bool FirstAlgorithmsMatch(KexInitPacket offer)
	{
		if (KexAlgorithms.Length == 0 || offer.KexAlgorithms.Length == 0)
		{
			return false;
		}
		
		if (HostKeyAlgorithms.Length == 0 || offer.HostKeyAlgorithms.Length == 0)
		{
			return false;
		}
		
		if (KexAlgorithms[0] != offer.KexAlgorithms[0])
		{
			return false;
		}
		
		if (HostKeyAlgorithms[0] != offer.HostKeyAlgorithms[0])
		{
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Returns the first entry of array1, in array1's order, that also appears in array2, or null
	/// if there is none. Callers pass the offer's list as array1, so the offer's preference wins.
	/// Example: offer {"a","b"} and this {"b","a"} gives "a".
	/// </summary>
	private static string FindCommonAlgorithm(string[] array1, string[] array2)
	{
		for (int i = 0; i < array1.Length; i++)
		{
			for (int j = 0; j < array2.Length; j++)
			{
				if (array1[i] == array2[j])
				{
					return array2[j];
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// Picks the common key-exchange and host-key names and maps them through qkawy. It returns
	/// null if either maps to None; the out values are still set in that case. Otherwise groupSize
	/// chooses the object: -1 gives awvfr with the curve and key size, 0 gives fwjnp, and any other
	/// value gives ohtzu sized by groupSize.
	/// </summary>
	public rscic CreateKeyExchange(
		KexInitPacket offer, 
		out SshKeyExchangeAlgorithm kexAlgorithm, 
		out string kexAlgorithmName, 
		out SshHostKeyAlgorithm hostKeyAlgorithm, 
		out string hostKeyAlgorithmName)
	{
		kexAlgorithmName = KexInitPacket.FindCommonAlgorithm(offer.KexAlgorithms, KexAlgorithms);
		kexAlgorithm = qkawy.aqnek(kexAlgorithmName, 
			out HashingAlgorithmId hashAlgorithm, 
			out int groupSize, 
			out int keySize, 
			out string curveName);
		hostKeyAlgorithmName = KexInitPacket.FindCommonAlgorithm(offer.HostKeyAlgorithms, HostKeyAlgorithms);
		hostKeyAlgorithm = qkawy.hsvfx(hostKeyAlgorithmName);
		if (kexAlgorithm == SshKeyExchangeAlgorithm.None 
			|| hostKeyAlgorithm == SshHostKeyAlgorithm.None)
		{
			return null;
		}

		// Example: groupSize 2048 skips both inner returns and falls through to ohtzu with 2048.
		if (groupSize != -1)
		{
			if (groupSize == 0)
			{
				return new fwjnp(hostKeyAlgorithmName, 
					kexAlgorithmName, 
					hashAlgorithm);
			}
		}
		else
		{
			return new awvfr(hostKeyAlgorithmName, 
				kexAlgorithmName, 
				kexAlgorithm, 
				curveName, 
				hashAlgorithm, 
				keySize);
		}
		return new ohtzu(groupSize, 
			hostKeyAlgorithmName, 
			kexAlgorithmName, 
			hashAlgorithm);
	}

	/// <summary>
	/// The true flag marks the client-to-server direction; GetServerToClientCipher passes false. A
	/// luptl whose vbqia is null is treated as no usable cipher and becomes a null return.
	/// </summary>
	public luptl GetClientToServerCipher(KexInitPacket offer, sswwp settings)
	{
		luptl cipher = new luptl(
			KexInitPacket.FindCommonAlgorithm(
				offer.EncryptionAlgorithmsClientToServer, EncryptionAlgorithmsClientToServer), 
			true, 
			settings);
		if (cipher.vbqia == null)
		{
			return null;
		}
		
		return cipher;
	}

	public luptl GetServerToClientCipher(KexInitPacket offer, sswwp settings)
	{
		luptl cipher = new luptl(
			KexInitPacket.FindCommonAlgorithm(
				offer.EncryptionAlgorithmsServerToClient, EncryptionAlgorithmsServerToClient),
			false,
			settings);
		if (cipher.vbqia == null)
		{
			return null;
		}
		
		return cipher;
	}

	/// <summary>
	/// The common name, which is null when there is no overlap, goes straight to lteaj.jdvml with
	/// no null check here.
	/// </summary>
	public lteaj GetClientToServerMac(KexInitPacket offer)
	{
		return lteaj.jdvml(
			KexInitPacket.FindCommonAlgorithm(
				offer.MacAlgorithmsClientToServer, MacAlgorithmsClientToServer));
	}

	public lteaj GetServerToClientMac(KexInitPacket offer)
	{
		return lteaj.jdvml(
			KexInitPacket.FindCommonAlgorithm(
				offer.MacAlgorithmsServerToClient, MacAlgorithmsServerToClient));
	}

	public string GetClientToServerCompression(KexInitPacket offer)
	{
		return FilterCompression(KexInitPacket.FindCommonAlgorithm(offer.CompressionAlgorithmsClientToServer, CompressionAlgorithmsClientToServer));
	}

	public string GetServerToClientCompression(KexInitPacket offer)
	{
		return FilterCompression(KexInitPacket.FindCommonAlgorithm(offer.CompressionAlgorithmsServerToClient, CompressionAlgorithmsServerToClient));
	}

	private static string FilterCompression(string name)
	{
		if (name == "zlib"
			|| name == "zlib@openssh.com")
		{
			return name;
		}
		return null;
	}

	/// <summary>
	/// Field order must match the parsing constructor below. The final 0u fills the trailing uint
	/// that the parser reads and discards.
	/// </summary>
	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 20);
		fwwaz.yglbd(file, cookie, true);
		fwwaz.wbcgc(file, KexAlgorithms);
		fwwaz.wbcgc(file, HostKeyAlgorithms);
		fwwaz.wbcgc(file, EncryptionAlgorithmsClientToServer);
		fwwaz.wbcgc(file, EncryptionAlgorithmsServerToClient);
		fwwaz.wbcgc(file, MacAlgorithmsClientToServer);
		fwwaz.wbcgc(file, MacAlgorithmsServerToClient);
		fwwaz.wbcgc(file, CompressionAlgorithmsClientToServer);
		fwwaz.wbcgc(file, CompressionAlgorithmsServerToClient);
		fwwaz.wbcgc(file, languagesClientToServer);
		fwwaz.wbcgc(file, languagesServerToClient);
		fwwaz.duocg(file, firstKexPacketFollows);
		fwwaz.yvaek(file, 0u);
	}

	/// <summary>
	/// Builds the local offer from settings. Each pair of direction lists shares one array
	/// instance, so changing an element in one direction changes both.
	/// </summary>
	public KexInitPacket(sswwp settings, string hostname)
	{
		// Fresh 16 bytes per packet; the same instance writes the same cookie on every yndko call.
		cookie = rzwlg.nqemi(16);
		// Host-key algorithms are requested from settings with Any for both filters and 4096 as
		// the size argument.
		HostKeyAlgorithms = settings.tfjxi(
			SshHostKeyAlgorithm.Any, SshHostKeyAlgorithm.Any, 4096);
		KexAlgorithms = settings.jsvit();
		EncryptionAlgorithmsClientToServer = EncryptionAlgorithmsServerToClient = settings.lrntc(hostname);
		MacAlgorithmsClientToServer = MacAlgorithmsServerToClient = settings.nxcrq(hostname);
		CompressionAlgorithmsClientToServer = CompressionAlgorithmsServerToClient = settings.ejgix();
		// No language preferences are sent; both lists are written as empty name lists.
		languagesClientToServer = languagesServerToClient = new string[0];
	}

	public KexInitPacket(
		byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		// Anything other than message number 20 aborts parsing before any field is read.
		byte b = bufferReadFast.rqobs();
		if (b != 20)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		cookie = bufferReadFast.cxpgf(16);
		KexAlgorithms = bufferReadFast.ipkyc();
		HostKeyAlgorithms = bufferReadFast.ipkyc();
		EncryptionAlgorithmsClientToServer = bufferReadFast.ipkyc();
		EncryptionAlgorithmsServerToClient = bufferReadFast.ipkyc();
		MacAlgorithmsClientToServer = bufferReadFast.ipkyc();
		MacAlgorithmsServerToClient = bufferReadFast.ipkyc();
		CompressionAlgorithmsClientToServer = bufferReadFast.ipkyc();
		CompressionAlgorithmsServerToClient = bufferReadFast.ipkyc();
		languagesClientToServer = bufferReadFast.ipkyc();
		languagesServerToClient = bufferReadFast.ipkyc();
		firstKexPacketFollows = bufferReadFast.dbjni();
		// Reads and discards the trailing uint that yndko writes as 0.
		bufferReadFast.mscdo();
	}
}

/// <summary>
/// Carries no payload: the message-number byte 21 is the whole message in both directions.
/// </summary>
internal class NewKeysPacket : fwwaz
{
	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 21);
	}

	public NewKeysPacket()
	{
	}

	public NewKeysPacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 21)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
	}
}

/// <summary>
/// Holds the client's public value as given; the array is stored by reference and written as-is
/// after byte 30.
/// </summary>
internal class KexDhInitPacket : fwwaz
{
	private byte[] clientValue;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 30);
		fwwaz.yglbd(file, clientValue, false);
	}

	/// <summary>
	/// Protected so KexDhGexInitPacket can write the same value under its own message number.
	/// </summary>
	protected byte[] GetClientValue()
	{
		return clientValue;
	}

	public KexDhInitPacket(byte[] q_e)
	{
		clientValue = q_e;
	}
}

/// <summary>
/// Parsed server reply holding host key, server value and signature as raw byte arrays read in that
/// order.
/// </summary>
internal class KexDhReplyPacket : fwwaz
{
	private byte[] hostKey;

	private byte[] serverValue;

	private byte[] signature;

	public byte[] GetServerValue()
	{
		return serverValue;
	}

	/// <summary>
	/// Rewraps a bare 40-byte signature into a blob only when the host key's first string is
	/// "ssh-dss". The result holds that name as a string followed by the 40 bytes. Any other length
	/// or key type returns the stored array unchanged.
	/// </summary>
	public byte[] GetSignature()
	{
		if (signature.Length == 40)
		{
			// The host key is parsed with the fixed hnxfo.yywhz encoding rather than the one given
			// to the constructor.
			hflba bufferReadFast 
				= new hflba(
					hostKey, 
					0, 
					hostKey.Length, 
					hnxfo.yywhz);
			string text = bufferReadFast.zrlbc();
			if (text == "ssh-dss")
			{
				pgkeh writer = 
					new pgkeh(
						hnxfo.yywhz);
				fwwaz.nolja(writer, text);
				fwwaz.yglbd(writer, signature, false);
				return writer.ToArray();
			}
		}
		
		return signature;
	}

	public byte[] GetHostKey()
	{
		return hostKey;
	}

	/// <summary>
	/// The expected message number is a parameter so KexDhGexReplyPacket can reuse this layout with
	/// pyriv.KexDhGexReply.
	/// </summary>
	protected KexDhReplyPacket(
		byte[] buffer, 
		int offset, 
		int length, 
		pyriv kexMessage, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != (byte)kexMessage)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		hostKey = bufferReadFast.jpvzm();
		serverValue = bufferReadFast.jpvzm();
		signature = bufferReadFast.jpvzm();
	}

	public KexDhReplyPacket(
		byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding)
	: this(
		buffer, 
		offset, 
		length, 
		pyriv.KexDhReply, 
		encoding)
	{
	}
}

/// <summary>
/// Same client value as its base, but written after byte 32 instead of 30.
/// </summary>
internal class KexDhGexInitPacket : KexDhInitPacket
{
	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 32);
		byte[] buffer = GetClientValue();
		fwwaz.yglbd(file, buffer, false);
	}

	public KexDhGexInitPacket(byte[] q_e)
	: base(q_e)
	{
	}
}

/// <summary>
/// Sends the three sizes as uints in min, preferred, max order after byte 34. A negative int wraps
/// on the cast, so -1 is sent as 4294967295.
/// </summary>
internal class KexDhGexRequestPacket : fwwaz
{
	private readonly int minimumBits;

	private readonly int preferredBits;

	private readonly int maximumBits;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 34);
		fwwaz.yvaek(file, (uint)minimumBits);
		fwwaz.yvaek(file, (uint)preferredBits);
		fwwaz.yvaek(file, (uint)maximumBits);
	}

	public KexDhGexRequestPacket(int minBits, 
		int preferredBits, 
		int maxBits)
	{
		minimumBits = minBits;
		this.preferredBits = preferredBits;
		maximumBits = maxBits;
	}
}

/// <summary>
/// Writes byte 30 followed by the single preferred size, with no minimum or maximum.
/// </summary>
internal class KexDhGexRequestOldPacket : fwwaz
{
	private readonly int preferredBits;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 30);
		fwwaz.yvaek(file, (uint)preferredBits);
	}

	public KexDhGexRequestOldPacket(int preferredBits)
	{
		this.preferredBits = preferredBits;
	}
}

/// <summary>
/// Parsed after byte 31: the prime comes first and the generator second, both as raw byte arrays.
/// </summary>
internal class KexDhGexGroupPacket : fwwaz
{
	private readonly byte[] prime;

	private readonly byte[] generator;

	public byte[] GetPrime()
	{
		return prime;
	}

	public byte[] GetGenerator()
	{
		return generator;
	}

	public KexDhGexGroupPacket(byte[] buffer, int offset, int length, Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 31)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		prime = bufferReadFast.jpvzm();
		generator = bufferReadFast.jpvzm();
	}
}

/// <summary>
/// Adds nothing to its base except expecting pyriv.KexDhGexReply as the leading byte.
/// </summary>
internal class KexDhGexReplyPacket : KexDhReplyPacket
{
	public KexDhGexReplyPacket(byte[] buffer, int offset, int length, Encoding encoding)
	: base(
		buffer, 
		offset, 
		length, 
		pyriv.KexDhGexReply, 
		encoding)
	{
	}
}

/// <summary>
/// Same wire layout as KexDhInitPacket: byte 30 followed by the client value.
/// </summary>
internal class KexEcdhInitPacket : fwwaz
{
	private byte[] clientValue;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 30);
		fwwaz.yglbd(file, clientValue, false);
	}

	protected byte[] GetClientValue()
	{
		return clientValue;
	}

	public KexEcdhInitPacket(byte[] q_d)
	{
		clientValue = q_d;
	}
}

/// Server response to Diffie-Hellman key exchange init message.
internal class KexEcdhReplyPacket : fwwaz
{
	private byte[] hostKey;

	private byte[] serverValue;

	private byte[] signature;

	public byte[] GetServerValue()
	{
		return serverValue;
	}

	public byte[] GetSignature()
	{
		return signature;
	}

	public byte[] GetHostKey()
	{
		return hostKey;
	}

	/// <summary>
	/// Reads host key, server value and signature in that order after checking the byte given by
	/// kexDhMessage.
	/// </summary>
	protected KexEcdhReplyPacket(
		byte[] buffer, 
		int offset, 
		int length, 
		pyriv kexDhMessage, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != (byte)kexDhMessage)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		hostKey = bufferReadFast.jpvzm();
		serverValue = bufferReadFast.jpvzm();
		signature = bufferReadFast.jpvzm();
	}

	/// <summary>
	/// The public constructor expects pyriv.KexDhReply as the leading byte.
	/// </summary>
	public KexEcdhReplyPacket(
		byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding)
	: this(
		buffer, 
		offset, 
		length, 
		pyriv.KexDhReply, 
		encoding)
	{
	}
}

/// <summary>
/// Empty base shared by the info-response, GSSAPI token and MIC packets below.
/// </summary>
internal class UserAuthMessagePacket : fwwaz
{
}

/// Banner message (RFC4252).
internal class UserAuthBannerPacket : fwwaz
{
	public string Message { get; }

	public UserAuthBannerPacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 53)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		// Every character below space except newline, and DEL itself, becomes a space; characters
		// above DEL are kept. Example: "a\tb\r\n" becomes "a b \n".
		string texti = bufferReadFast.zrlbc();
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < texti.Length; i++)
		{
			char c = texti[i];
			if ((c >= ' ' && c != '\u007f') || c == '\n')
			{
				stringBuilder.Append(c);
			}
			else
			{
				stringBuilder.Append(' ');
			}
		}
		Message = stringBuilder.ToString();
		// The second string, which follows the message, is read and discarded.
		bufferReadFast.zrlbc();
	}
}

internal class UserAuthFailurePacket : fwwaz
{
	public string[] AllowedMethods { get; }

	public bool PartialSuccess { get; }

	public UserAuthFailurePacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 51)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		// The allowed methods are read as a name list, then the partial-success flag is read as a
		// boolean.
		AllowedMethods = bufferReadFast.ipkyc();
		PartialSuccess = bufferReadFast.dbjni();
	}
}

internal class UserAuthInfoRequestPacket : fwwaz
{
	public string Name { get; }

	public string Instruction { get; }

	public string[] Prompts { get; }

	public bool[] Echoes { get; }

	public UserAuthInfoRequestPacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 60)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		Name = bufferReadFast.zrlbc();
		Instruction = bufferReadFast.zrlbc();
		// A third string after the instruction is read and discarded.
		bufferReadFast.zrlbc();
		uint num = bufferReadFast.mscdo();
		// Counts above 1024 throw before any array is allocated. That bounds the two arrays and
		// makes the int cast safe.
		if (num > 1024u)
		{
			throw new InvalidOperationException();
		}
		
		Prompts = new string[(int)num];
		Echoes = new bool[(int)num];
		// Each prompt is followed immediately by its echo flag, so the two arrays stay paired by
		// index.
		for (int i = 0; i < Prompts.Length; i++)
		{
			Prompts[i] = bufferReadFast.zrlbc();
			Echoes[i] = bufferReadFast.dbjni();
		}
	}
}

internal class UserAuthInfoResponsePacket : UserAuthMessagePacket
{
	private string[] responses;

	/// <summary>
	/// Writes the response count and then each response string. Calling the constructor with no
	/// arguments yields an empty array and a count of 0.
	/// </summary>
	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 61);
		fwwaz.yvaek(file, (uint)responses.Length);
		for (int i = 0; i < responses.Length; i++)
		{
			fwwaz.nolja(file, responses[i]);
		}
	}

	public UserAuthInfoResponsePacket(params string[] requests)
	{
		responses = requests;
	}
}

/// <summary>
/// Expects byte 60, the same number UserAuthInfoRequestPacket expects, so the byte check alone
/// cannot tell these two apart.
/// </summary>
internal class UserAuthGssapiResponsePacket : fwwaz
{
	public rlvzv Mechanism { get; private set; }

	public UserAuthGssapiResponsePacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 60)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		// The mechanism is rebuilt from the raw byte array by rlvzv.zzlvm.
		byte[] array = bufferReadFast.jpvzm();
		Mechanism = rlvzv.zzlvm(array);
	}
}

/// <summary>
/// Uses byte 61 in both directions, the same number UserAuthInfoResponsePacket writes.
/// </summary>
internal class UserAuthGssapiTokenPacket : UserAuthMessagePacket
{
	private byte[] token;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 61);
		fwwaz.yglbd(file, token, false);
	}

	public byte[] Token => token;

	/// <summary>
	/// Stores the given array by reference as the token to send.
	/// </summary>
	public UserAuthGssapiTokenPacket(byte[] userAuthInfoReqMsgType1AsByteArray)
	{
		token = userAuthInfoReqMsgType1AsByteArray;
	}

	public UserAuthGssapiTokenPacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 61)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		token = bufferReadFast.jpvzm();
	}
}

/// <summary>
/// Outgoing only: byte 66 followed by the stored array.
/// </summary>
internal class UserAuthGssapiMicPacket : UserAuthMessagePacket
{
	private byte[] mic;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 66);
		fwwaz.yglbd(file, mic, false);
	}

	public byte[] Mic => mic;

	public UserAuthGssapiMicPacket(byte[] userAuthPkOkAsByteArray)
	{
		mic = userAuthPkOkAsByteArray;
	}
}

/// <summary>
/// The status values travel as uints: yndko casts the ints to uint, and the parser reads them back
/// through qpejr.
/// </summary>
internal class UserAuthGssapiErrorPacket : fwwaz
{
	private int majorStatus;

	private int minorStatus;

	private string message;

	private string languageTag;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 64);
		fwwaz.yvaek(file, (uint)majorStatus);
		fwwaz.yvaek(file, (uint)minorStatus);
		fwwaz.nolja(file, message);
		fwwaz.nolja(file, languageTag);
	}

	public string Message => message;

	public UserAuthGssapiErrorPacket(int majorStatus, 
		int minorStatus, 
		string message)
	{
		this.majorStatus = majorStatus;
		this.minorStatus = minorStatus;
		this.message = message;
		// Locally built errors carry an empty language tag.
		languageTag = "";
	}

	public UserAuthGssapiErrorPacket(
		byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 64)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		majorStatus = bufferReadFast.qpejr();
		minorStatus = bufferReadFast.qpejr();
		message = bufferReadFast.zrlbc();
		languageTag = bufferReadFast.zrlbc();
	}
}

internal class UserAuthGssapiErrorTokenPacket : fwwaz
{
	private byte[] token;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 65);
		fwwaz.yglbd(file, token, false);
	}

	public byte[] Token => token;

	public UserAuthGssapiErrorTokenPacket(byte[] prime)
	{
		token = prime;
	}

	/// <summary>
	/// Unlike the other parsers, this constructor takes no encoding and uses hnxfo.yywhz.
	/// </summary>
	public UserAuthGssapiErrorTokenPacket(byte[] buffer, int offset, int length)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, 
				hnxfo.yywhz);
		byte b = bufferReadFast.rqobs();
		if (b != 65)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		token = bufferReadFast.jpvzm();
	}
}

/// Global request success message (RFC4254), chapter 4.
internal class RequestSuccessPacket : fwwaz
{
	/// <summary>
	/// Contents depend on the mode given when parsing. It stays null when built with the
	/// parameterless constructor.
	/// </summary>
	private object[] values;

	public object[] Values => values;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 81);
		fwwaz.nvnsl(file, values);
	}

	public RequestSuccessPacket(byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding, 
		kdpfa mode)
	: base()
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 81)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		// hchzs and tnnel carry no data, and touyz carries one uint. Any other mode throws
		// NotSupportedException after the message byte has already been checked.
		switch (mode)
		{
			case kdpfa.hchzs:
			case kdpfa.tnnel:
				values = new object[0];
				return;
			case kdpfa.touyz:

				values = new object[1];
				values[0] = bufferReadFast.mscdo();
				return;
		}
		throw new NotSupportedException();
	}

	public RequestSuccessPacket() 
	: base()
	{ }
}

/// <summary>
/// Has no payload in either direction; only byte 82 is written or checked.
/// </summary>
internal class RequestFailurePacket : fwwaz
{
	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 82);
	}

	public RequestFailurePacket(byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 82)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
	}

	public RequestFailurePacket()
	{
	}
}

internal class ChannelOpenPacket : fwwaz
{
	public const string SessionChannel 
		= "session";

	public const string DirectTcpipChannel 
		= "direct-tcpip";

	public const string ForwardedTcpipChannel 
		= "forwarded-tcpip";

	private string channelType;

	private uint senderChannel;

	private uint initialWindowSize;

	private uint maximumPacketSize;

	/// <summary>
	/// Null for session channels. For direct-tcpip and forwarded-tcpip it holds four values in the
	/// order string, uint, string, uint.
	/// </summary>
	private object[] arguments;

	public string ChannelType => channelType;

	public uint SenderChannel => senderChannel;

	public uint InitialWindowSize => initialWindowSize;

	public uint MaximumPacketSize => maximumPacketSize;

	public object[] Arguments => arguments;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 90);
		fwwaz.nolja(file, channelType);
		fwwaz.yvaek(file, senderChannel);
		fwwaz.yvaek(file, initialWindowSize);
		fwwaz.yvaek(file, maximumPacketSize);
		fwwaz.nvnsl(file, arguments);
	}

	/// <summary>
	/// Reads the fixed header, then type-specific data. Session channels read nothing more, the two
	/// tcpip types read four fields, and any other type throws NotSupportedException.
	/// </summary>
	public ChannelOpenPacket(byte[] buffer, int offset, int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 90)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		channelType = bufferReadFast.zrlbc();
		senderChannel = bufferReadFast.mscdo();
		initialWindowSize = bufferReadFast.mscdo();
		maximumPacketSize = bufferReadFast.mscdo();
		string text = channelType;
		if (!(text == SessionChannel))
		{
			if (text == ForwardedTcpipChannel || text == DirectTcpipChannel)
			{
				arguments = new object[4];
				arguments[0] = bufferReadFast.zrlbc();
				arguments[1] = bufferReadFast.mscdo();
				arguments[2] = bufferReadFast.zrlbc();
				arguments[3] = bufferReadFast.mscdo();
				return;
			}
			throw new NotSupportedException();
		}
	}

	public ChannelOpenPacket(irbqw channelInfo, int maxPacketSize, object[] args)
	{
		// Clamps the caller's limit to channelInfo.lnzgk before it is used at the end.
		maxPacketSize = Math.Min(channelInfo.lnzgk, maxPacketSize);
		switch (channelInfo.vigjb)
		{
			case apjuu.yuepj:
				channelType = SessionChannel;
				if (args.Length != 0)
				{
					throw new NotSupportedException();
				}
				break;
			case apjuu.cgzqd:
				channelType 
					= DirectTcpipChannel;
				arguments = new object[4];
				arguments[0] = (string)args[0];
				// The unboxing cast needs args[1] to be a boxed int exactly; a boxed uint or long
				// throws InvalidCastException.
				arguments[1] = (uint)(int)args[1];
				arguments[2] = "0.0.0.0";
				arguments[3] = 0u;
				break;
			case apjuu.rnyrn:
				channelType 
					= ForwardedTcpipChannel;
				arguments = new object[4];
				arguments[0] = (string)args[0];
				arguments[1] = (uint)(int)args[1];
				arguments[2] = "0.0.0.0";
				arguments[3] = 0u;
				break;
			default:
				throw new NotSupportedException();
		}
		senderChannel = (uint)channelInfo.zrsea;
		initialWindowSize = (uint)channelInfo.faest;
		// The maximum packet size never exceeds the initial window. Example: lnzgk 32768,
		// maxPacketSize 65536 and a window of 16384 give 32768, then 16384.
		maximumPacketSize = (uint)Math.Min((long)initialWindowSize, (long)maxPacketSize);
	}
}

/// <summary>
/// Carries the recipient channel, reason code, description and language tag, in that order in both
/// yndko and the parser.
/// </summary>
internal class ChannelOpenFailurePacket : fwwaz
{
	private uint recipientChannel;

	private uint reasonCode;

	private string description;

	private string languageTag;

	public override void yndko(pgkeh file)
	{
		fwwaz.wzmfp(file, 92);
		fwwaz.yvaek(file, recipientChannel);
		fwwaz.yvaek(file, reasonCode);
		fwwaz.nolja(file, description);
		fwwaz.nolja(file, languageTag);
	}

	public uint RecipientChannel => recipientChannel;

	public uint ReasonCode => reasonCode;

	public string Description => description;

	public ChannelOpenFailurePacket(uint recipientChannel, uint reasonCode, 
		string reasonDescription)
	{
		this.recipientChannel = recipientChannel;
		this.reasonCode = reasonCode;
		description = reasonDescription;
		// Failures built locally always carry an empty language tag.
		languageTag = "";
	}

	public ChannelOpenFailurePacket(byte[] buffer, 
		int offset, 
		int length, 
		Encoding encoding)
	{
		hflba bufferReadFast = 
			new hflba(
				buffer, offset, length, encoding);
		byte b = bufferReadFast.rqobs();
		if (b != 92)
		{
			throw new svfwb(
				mewtz.tccty, 
				shyef.sbrqz("Unexpected packet {0}.", b));
		}
		
		recipientChannel = bufferReadFast.mscdo();
		reasonCode = bufferReadFast.mscdo();
		description = bufferReadFast.zrlbc();
		languageTag = bufferReadFast.zrlbc();
	}
}
