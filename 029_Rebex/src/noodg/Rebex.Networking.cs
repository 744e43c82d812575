/*
 * Adapts an SSH session channel to a socket-style interface and defines the data carried around an
 * SSH connection. kzhew forwards connect, send/receive, polling and close calls to a channel that
 * the session opens, either on connect or when passed in. ijfww is a fixed snapshot of the
 * negotiated key exchange, host key, cipher, MAC and compression settings, and its static methods
 * map algorithm names to enum values. Several EventArgs classes carry prompts, host-key checks,
 * raw packets and incoming-channel decisions. iqsyb is an exception that keeps its status, reason
 * and remote flag in its Data dictionary, so copies and wrappers can read them back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace noodg
{
	/// <summary>
	/// Socket-like wrapper whose channel is null until impjv or vxrrz runs, unless it is built from
	/// an existing channel; data and close calls go to that channel.
	/// </summary>
	internal class kzhew : jnaad, IDisposable
	{
		public hbnny vwamb
		{
			get
			{
				return this.session.sepby();
			}
		}

		public int ivsgn
		{
			get
			{
				return this.session.qicwi;
			}
			set
			{
			}
		}

		/// <summary>
		/// Prefers the channel's buffered count and only then asks zdqfj(0), clamping to zero; for
		/// example, if the buffered count is 0 and zdqfj returns -1, the result is 0.
		/// </summary>
		public int ikdji
		{
			get
			{
				int available = this.channel.bfptj;
				if (available > 0)
				{
					return available;
				}
				return Math.Max(0, this.channel.zdqfj(0));
			}
		}

		/// <summary>
		/// A null channel means false; otherwise pending data wins before the channel state is
		/// compared with rqxxz.fyard. Reading ikdji here may call zdqfj(0).
		/// </summary>
		public bool qvacw
		{
			get
			{
				if (this.channel == null)
				{
					return false;
				}
				if (this.ikdji > 0)
				{
					return true;
				}
				return this.channel.nzknc == rqxxz.fyard;
			}
		}

		public EndPoint lvfjw
		{
			get
			{
				return null;
			}
		}

		public EndPoint ozlua
		{
			get
			{
				return null;
			}
		}

		public bool pebfl(int timeout, ahqky mode)
		{
			return this.channel.rjuys(timeout, mode);
		}

		/// <summary>
		/// Only IPEndPoint is accepted, because the session opens channels by host string and port;
		/// the address is turned into text and the call then works like vxrrz.
		/// </summary>
		public void impjv(EndPoint remoteEndPoint)
		{
			IPEndPoint ipendPoint = remoteEndPoint as IPEndPoint;
			if (ipendPoint == null)
			{
				throw new ArgumentException(eu.fj(728));
			}
			// Overwrites any earlier channel reference without closing it.
			this.channel = this.session.fxkdx(ipendPoint.Address.ToString(), ipendPoint.Port);
		}

		public void vxrrz(string host, int port)
		{
			this.channel = this.session.fxkdx(host, port);
		}

		/// <summary>
		/// Both data methods need a channel from a connect call or the channel constructor, and
		/// throw InvalidOperationException otherwise.
		/// </summary>
		public int cwqeg(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			if (this.channel == null)
			{
				throw new InvalidOperationException(eu.fj(2064));
			}
			return this.channel.rrgsj(buffer, offset, count);
		}

		public int ydtgo(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			if (this.channel == null)
			{
				throw new InvalidOperationException(eu.fj(2064));
			}
			return this.channel.hykjw(buffer, offset, count);
		}

		public void ijkzm(SocketShutdown how)
		{
			if (this.channel != null)
			{
				this.channel.modtt();
			}
		}

		/// <summary>
		/// Does nothing before a channel exists, so Dispose on an unconnected wrapper is harmless.
		/// </summary>
		public void Close()
		{
			if (this.channel != null)
			{
				this.channel.kqxqg();
			}
		}

		public void Dispose()
		{
			this.Close();
		}

		internal kzhew(yyvfw session)
		{
			this.session = session;
		}

		/// <summary>
		/// The session is taken from the channel, so the session-backed properties work in this
		/// form as well.
		/// </summary>
		internal kzhew(rrtaj channel)
		{
			this.session = channel.niqyg;
			this.channel = channel;
		}

		private readonly yyvfw session;

		private rrtaj channel;
	}

	/// <summary>
	/// Fixed record of negotiated algorithms, set once by the internal constructor and exposed only
	/// through getters.
	/// </summary>
	[Serializable]
	public class ijfww
	{
		public SshMacAlgorithm ivzlg
		{
			get
			{
				return this.sendMacAlgorithm;
			}
		}

		public string omcfu
		{
			get
			{
				return this.sendMacName;
			}
		}

		public SshEncryptionAlgorithm ozqoe
		{
			get
			{
				return this.sendCipherAlgorithm;
			}
		}

		public sqvfo oppsr
		{
			get
			{
				return this.sendCipherInfo;
			}
		}

		public string nuwya
		{
			get
			{
				return this.sendCipherName;
			}
		}

		public SshMacAlgorithm lsfnz
		{
			get
			{
				return this.receiveMacAlgorithm;
			}
		}

		public string isqzm
		{
			get
			{
				return this.receiveMacName;
			}
		}

		public SshEncryptionAlgorithm axpfn
		{
			get
			{
				return this.receiveCipherAlgorithm;
			}
		}

		public sqvfo viyou
		{
			get
			{
				return this.receiveCipherInfo;
			}
		}

		public string adiho
		{
			get
			{
				return this.receiveCipherName;
			}
		}

		public SshKeyExchangeAlgorithm feqqp
		{
			get
			{
				return this.keyExchangeAlgorithm;
			}
		}

		public string oybkv
		{
			get
			{
				return this.keyExchangeName;
			}
		}

		public SshHostKeyAlgorithm vhofm
		{
			get
			{
				return this.hostKeyAlgorithm;
			}
		}

		public string vjqbe
		{
			get
			{
				return this.hostKeyName;
			}
		}

		/// <summary>
		/// Converts the hash id that the constructor derived from the host key name into the public
		/// SignatureHashAlgorithm value.
		/// </summary>
		public SignatureHashAlgorithm rzjev
		{
			get
			{
				return bcgai.njfam(this.hostKeyHashAlgorithm);
			}
		}

		public bool ewhdz
		{
			get
			{
				return this.sendCompression;
			}
		}

		public bool ikxyu
		{
			get
			{
				return this.receiveCompression;
			}
		}

		/// <summary>
		/// Always starts with the key exchange, host key and send/receive cipher names. The MAC
		/// part and the compression part are added only when at least one direction uses them.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(eu.fj(756));
			builder.Append(this.keyExchangeName);
			builder.Append(eu.fj(30817));
			builder.Append(this.hostKeyName);
			builder.Append(eu.fj(30817));
			builder.Append(this.sendCipherName);
			builder.Append(eu.fj(738));
			builder.Append(this.receiveCipherName);
			if (this.sendMacAlgorithm != SshMacAlgorithm.None || this.receiveMacAlgorithm != SshMacAlgorithm.None)
			{
				builder.Append(eu.fj(30817));
				// A direction without a MAC has a null name, so the cipher name for that direction
				// is printed in its place.
				builder.Append(this.sendMacName ?? this.sendCipherName);
				builder.Append(eu.fj(738));
				builder.Append(this.receiveMacName ?? this.receiveCipherName);
			}
			if (this.sendCompression || this.receiveCompression)
			{
				builder.Append(eu.fj(30817));
				builder.Append(this.sendCompression ? eu.fj(3421) : eu.fj(29592));
				builder.Append(eu.fj(738));
				builder.Append(this.receiveCompression ? eu.fj(3421) : eu.fj(29592));
			}
			return builder.ToString();
		}

		/// <summary>
		/// Maps a key-exchange name to its enum value and fills in the parameters the exchange
		/// needs. Classic Diffie-Hellman entries set a group number, group-exchange entries leave
		/// group at 0, and elliptic-curve entries set group to -1 together with a curve name and
		/// key size. A name that matches nothing returns None with every out value at its default.
		/// </summary>
		internal static SshKeyExchangeAlgorithm dbzky(string name, out HashingAlgorithmId hashAlgorithm, out int group, out int keySize, out string curveName)
		{
			group = 0;
			keySize = 0;
			curveName = null;
			if (name == eu.fj(736))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				group = 2;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
			}
			if (name == eu.fj(653))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				group = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
			}
			if (name == eu.fj(681))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				group = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
			}
			if (name == eu.fj(587))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				// Four different names (groups 15 to 18) return the same SHA512 enum value, so
				// only the group out value tells them apart.
				group = 15;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == eu.fj(629))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				group = 16;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == eu.fj(535))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				group = 17;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == eu.fj(561))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				group = 18;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == eu.fj(979))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
			}
			if (name == eu.fj(1008))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
			}
			if (name == eu.fj(907))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				curveName = eu.fj(867);
				keySize = 256;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
			}
			if (name == eu.fj(952))
			{
				hashAlgorithm = HashingAlgorithmId.SHA384;
				curveName = eu.fj(791);
				keySize = 384;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
			}
			if (name == eu.fj(941))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				curveName = eu.fj(770);
				keySize = 521;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
			}
			// Two accepted names lead to the same Curve25519 result.
			if (name == eu.fj(850) || name == eu.fj(832))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				curveName = eu.fj(829);
				keySize = 256;
				group = -1;
				return SshKeyExchangeAlgorithm.Curve25519;
			}
			hashAlgorithm = default(HashingAlgorithmId);
			return SshKeyExchangeAlgorithm.None;
		}

		/// <summary>
		/// Several names map to the same family: four to RSA and three to Certificate. An unknown
		/// or null name returns None.
		/// </summary>
		internal static SshHostKeyAlgorithm bvfks(string name)
		{
			if (name == eu.fj(1231) || name == eu.fj(801) || name == eu.fj(809) || name == eu.fj(1244))
			{
				return SshHostKeyAlgorithm.RSA;
			}
			if (name == eu.fj(3399))
			{
				return SshHostKeyAlgorithm.DSS;
			}
			if (name == eu.fj(1248) || name == eu.fj(1168) || name == eu.fj(1264))
			{
				return SshHostKeyAlgorithm.Certificate;
			}
			if (name == eu.fj(1201))
			{
				return SshHostKeyAlgorithm.ED25519;
			}
			if (name == eu.fj(1197))
			{
				return SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (name == eu.fj(1105))
			{
				return SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (name == eu.fj(1093))
			{
				return SshHostKeyAlgorithm.ECDsaNistP521;
			}
			return SshHostKeyAlgorithm.None;
		}

		private ijfww()
		{
		}

		/// <summary>
		/// The MAC arguments may be null, which gives MAC None with a null name. The cipher
		/// arguments are dereferenced without checks, so they must not be null.
		/// </summary>
		internal ijfww(fgldu sendMac, fgldu recvMac, tifcy sendCipher, tifcy recvCipher, SshKeyExchangeAlgorithm kex, string kexAlg, SshHostKeyAlgorithm hostKey, string hostKeyAlg, bool sendZlib, bool recvZlib)
		{
			if (sendMac != null)
			{
				this.sendMacAlgorithm = sendMac.seryq;
				this.sendMacName = sendMac.eqazx;
			}
			else
			{
				this.sendMacAlgorithm = SshMacAlgorithm.None;
			}
			this.sendCipherAlgorithm = sendCipher.zlcsq;
			this.sendCipherInfo = sendCipher.zkzwj();
			this.sendCipherName = sendCipher.hvahs;
			if (recvMac != null)
			{
				this.receiveMacAlgorithm = recvMac.seryq;
				this.receiveMacName = recvMac.eqazx;
			}
			else
			{
				this.receiveMacAlgorithm = SshMacAlgorithm.None;
			}
			this.receiveCipherAlgorithm = recvCipher.zlcsq;
			this.receiveCipherInfo = recvCipher.zkzwj();
			this.receiveCipherName = recvCipher.hvahs;
			this.keyExchangeAlgorithm = kex;
			this.keyExchangeName = kexAlg;
			this.hostKeyAlgorithm = hostKey;
			this.hostKeyName = hostKeyAlg;
			// The host key hash is derived from the host key name string, not from the enum value.
			this.hostKeyHashAlgorithm = lhsjs.narnd(hostKeyAlg);
			this.sendCompression = sendZlib;
			this.receiveCompression = recvZlib;
		}

		/// <summary>
		/// Shared instance made by the private constructor, so every algorithm field holds its
		/// default and every name is null.
		/// </summary>
		internal static readonly ijfww yzbfc = new ijfww();

		private SshMacAlgorithm sendMacAlgorithm;

		private string sendMacName;

		private SshMacAlgorithm receiveMacAlgorithm;

		private string receiveMacName;

		private SshEncryptionAlgorithm sendCipherAlgorithm;

		private sqvfo sendCipherInfo;

		private string sendCipherName;

		private SshEncryptionAlgorithm receiveCipherAlgorithm;

		private sqvfo receiveCipherInfo;

		private string receiveCipherName;

		private bool sendCompression;

		private bool receiveCompression;

		private SshKeyExchangeAlgorithm keyExchangeAlgorithm;

		private string keyExchangeName;

		private SshHostKeyAlgorithm hostKeyAlgorithm;

		private string hostKeyName;

		private HashingAlgorithmId hostKeyHashAlgorithm;
	}

	[Serializable]
	public class lpoqd : EventArgs
	{
		public string rxffy
		{
			get
			{
				return this.message;
			}
		}

		public lpoqd(string message)
		{
			this.message = message;
		}

		private readonly string message;
	}

	[Serializable]
	public class tecgu : EventArgs
	{
		public zaity vepfn
		{
			get
			{
				return this.fingerprint;
			}
		}

		public lhsjs osbmk
		{
			get
			{
				return this.serverKey;
			}
		}

		internal string faoye
		{
			get
			{
				return this.serverName;
			}
		}

		public bool hgpfi
		{
			get
			{
				return this.accept;
			}
			set
			{
				this.accept = value;
			}
		}

		/// <summary>
		/// This form sets only the fingerprint; osbmk and faoye stay null.
		/// </summary>
		public tecgu(zaity fingerprint)
		{
			this.fingerprint = fingerprint;
		}

		public tecgu(lhsjs serverKey) : this(serverKey, null)
		{
		}

		internal tecgu(lhsjs serverKey, string serverName)
		{
			this.serverKey = serverKey;
			// The fingerprint is read from the key at construction time and is not recomputed
			// later.
			this.fingerprint = serverKey.irofb;
			this.serverName = serverName;
		}

		private readonly zaity fingerprint;

		private readonly lhsjs serverKey;

		private readonly string serverName;

		/// <summary>
		/// Starts false, so the key is rejected unless a handler sets hgpfi.
		/// </summary>
		private bool accept;
	}

	[Serializable]
	public class jxqmo : EventArgs
	{
		public string ytcol
		{
			get
			{
				return this.name;
			}
		}

		public string rjgar
		{
			get
			{
				return this.instructions;
			}
		}

		/// <summary>
		/// Returns true only when a value is present and it is true; a cleared result reads as
		/// false, just like an explicit false.
		/// </summary>
		public bool tzlyh
		{
			get
			{
				return this.result.GetValueOrDefault() && this.result.HasValue;
			}
			set
			{
				this.result = new bool?(value);
			}
		}

		/// <summary>
		/// True only after erurh has cleared the result, which lets the caller tell a cleared
		/// result apart from a false one.
		/// </summary>
		internal bool pqmkz
		{
			get
			{
				return this.result == null;
			}
		}

		public void erurh()
		{
			this.result = default(bool?);
		}

		public zzeje pncgt
		{
			get
			{
				return this.prompts;
			}
		}

		/// <summary>
		/// The result starts as false rather than null, so pqmkz is false until erurh is called.
		/// </summary>
		internal jxqmo(string name, string instructions, string[] prompt, bool[] echo)
		{
			this.result = new bool?(false);
			this.name = name;
			this.instructions = instructions;
			this.prompts = new zzeje(prompt, echo);
		}

		private readonly string name;

		private readonly string instructions;

		private bool? result;

		private zzeje prompts;
	}

	[Serializable]
	public class indus : EventArgs
	{
		/// <summary>
		/// Returns the stored array itself, so changes made by the caller are visible to later
		/// readers of this event.
		/// </summary>
		public byte[] ujcne()
		{
			return this.data;
		}

		public int gykgv
		{
			get
			{
				return this.data.Length;
			}
		}

		public int dgzgg
		{
			get
			{
				return this.code;
			}
		}

		/// <summary>
		/// Copies count bytes out of the caller's buffer, so reusing that buffer later does not
		/// change the event data.
		/// </summary>
		internal indus(int code, byte[] buffer, int offset, int count)
		{
			this.code = code;
			this.data = new byte[count];
			Array.Copy(buffer, offset, this.data, 0, count);
		}

		private readonly byte[] data;

		private readonly int code;
	}

	/// <summary>
	/// One-time accept/reject decision for an incoming channel: calling crprc or utuwb a second
	/// time, in either order, throws.
	/// </summary>
	[Serializable]
	public class nzoww : EventArgs
	{
		public xklxy brfpf
		{
			get
			{
				return this.handle;
			}
			private set
			{
				this.handle = value;
			}
		}

		internal bool? lazez
		{
			get
			{
				return this.accepted;
			}
			private set
			{
				this.accepted = value;
			}
		}

		public rrtaj crprc()
		{
			if (this.lazez.HasValue)
			{
				throw new InvalidOperationException(eu.fj(1129));
			}
			// The decision is recorded before the session call, so it stays marked as made even if
			// that call throws.
			this.lazez = new bool?(true);
			return this.session.hotpw(this.info);
		}

		public void utuwb()
		{
			if (this.lazez.HasValue)
			{
				throw new InvalidOperationException(eu.fj(1129));
			}
			this.lazez = new bool?(false);
			this.session.haexq(this.info);
		}

		internal nzoww(yyvfw session, xklxy handle, haxmu info)
		{
			this.session = session;
			this.brfpf = handle;
			this.info = info;
		}

		private yyvfw session;

		private haxmu info;

		private xklxy handle;

		private bool? accepted;
	}

	[Serializable]
	public partial class iqsyb : kbecg
	{
		/// <summary>
		/// Reads the status from Data and falls back to oxhig.djoah when the entry is missing or
		/// has a different type.
		/// </summary>
		public oxhig dhvhe
		{
			get
			{
				object value = base.Data[eu.fj(1035)];
				if (value is oxhig)
				{
					return (oxhig)value;
				}
				return oxhig.djoah;
			}
		}

		/// <summary>
		/// A missing reason reads as gcsek.ahxhe, not as sowgb.
		/// </summary>
		internal gcsek iixmv
		{
			get
			{
				object value = base.Data[eu.fj(1025)];
				if (value is gcsek)
				{
					return (gcsek)value;
				}
				return gcsek.ahxhe;
			}
		}

		internal bool svxdu
		{
			get
			{
				object value = base.Data[eu.fj(1087)];
				if (value is bool)
				{
					return (bool)value;
				}
				return false;
			}
		}

		/// <summary>
		/// With an empty Data dictionary this is true, because the reason falls back to ahxhe and
		/// ahxhe differs from sowgb.
		/// </summary>
		internal bool yxvnz
		{
			get
			{
				return this.svxdu || this.iixmv != gcsek.sowgb;
			}
		}

		internal string vbkot
		{
			get
			{
				return base.Data[eu.fj(1077)] as string;
			}
			set
			{
				base.Data[eu.fj(1077)] = value;
			}
		}

		public gtyie ntuon()
		{
			return base.Data[eu.fj(1068)] as gtyie;
		}

		internal void aytmy(gtyie value)
		{
			base.Data[eu.fj(1068)] = value;
		}

		internal string rhmfu
		{
			get
			{
				return this.messageFormat;
			}
			set
			{
				this.messageFormat = value;
			}
		}

		/// <summary>
		/// Uses the stored format with Message as its only argument. messageFormat is not
		/// serialized, so after deserialization this returns plain Message.
		/// </summary>
		internal string xrmty()
		{
			string format = this.messageFormat;
			if (format == null)
			{
				return this.Message;
			}
			return sxwbs.lsdnu(format, new object[]
			{
				this.Message
			});
		}

		protected iqsyb(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Picks a per-reason text. Reasons without a case, such as sowgb, ahxhe and yptkn, get a
		/// generic text that includes the numeric value. The chosen text is then combined with a
		/// remote-or-local marker and the description.
		/// </summary>
		private static string FormatDescription(gcsek reason, bool remote, string description)
		{
			string format;
			switch (reason)
			{
			case gcsek.fmjsb:
				format = eu.fj(1502);
				break;
			case gcsek.vilhq:
				format = eu.fj(1534);
				break;
			case gcsek.dxxzt:
				format = eu.fj(1518);
				break;
			case gcsek.vqyxp:
				format = eu.fj(1425);
				break;
			case gcsek.qxnfx:
				format = eu.fj(1467);
				break;
			case gcsek.yztwq:
				format = eu.fj(1448);
				break;
			case gcsek.smxmi:
				format = eu.fj(1361);
				break;
			case gcsek.flaie:
				format = eu.fj(1395);
				break;
			case gcsek.vqwmc:
				format = eu.fj(1306);
				break;
			case gcsek.konuj:
				format = eu.fj(1289);
				break;
			case gcsek.onlck:
				format = eu.fj(1332);
				break;
			case gcsek.yugjs:
				format = eu.fj(1758);
				break;
			case gcsek.ddbib:
				format = eu.fj(1789);
				break;
			case gcsek.mrgbh:
				format = eu.fj(1672);
				break;
			default:
				format = sxwbs.lsdnu(eu.fj(1725), new object[]
				{
					(int)reason
				});
				break;
			}
			return sxwbs.lsdnu(eu.fj(1697), new object[]
			{
				remote ? eu.fj(1636) : eu.fj(1634),
				format,
				description
			});
		}

		internal iqsyb(gcsek reason, bool remote, string description) : this(reason, remote, iqsyb.FormatDescription(reason, remote, description), null)
		{
		}

		internal iqsyb(gcsek reason, string message) : this(reason, false, message, null)
		{
		}

		internal iqsyb(gcsek reason, string message, Exception inner) : this(reason, false, message, inner)
		{
		}

		internal iqsyb(oxhig status, string message) : this(message, null, status)
		{
		}

		/// <summary>
		/// Wraps another instance: it takes that instance's formatted message, passes it as the
		/// inner exception, and copies its status, remote flag and reason, so vbkot is carried over
		/// too.
		/// </summary>
		internal iqsyb(iqsyb e) : base(e.xrmty(), e)
		{
			this.SetDetails(e.dhvhe, e.svxdu, e.iixmv, e);
		}

		public iqsyb() : this(null, null)
		{
		}

		public iqsyb(string message) : this(message, null)
		{
		}

		public iqsyb(string message, Exception inner) : this(message, inner, oxhig.djoah)
		{
		}

		/// <summary>
		/// Turns the status into a wepkp value and writes all details into Data, where the getters
		/// above read them back.
		/// </summary>
		private void SetDetails(oxhig status, bool remote, gcsek reason, Exception inner)
		{
			wepkp value;
			switch (status)
			{
			case oxhig.djoah:
				value = wepkp.rbthd;
				break;
			case oxhig.ocsfv:
				value = wepkp.wlqhc;
				break;
			case oxhig.byzvx:
				value = wepkp.ksxdf;
				break;
			case oxhig.ufinc:
				value = wepkp.twxsl;
				break;
			// ufinc and sywfh both map to twxsl, and an unknown status maps to rbthd, the same as
			// djoah.
			case oxhig.sywfh:
				value = wepkp.twxsl;
				break;
			case oxhig.ftugy:
				value = wepkp.cdpyz;
				break;
			case oxhig.fxbbv:
				value = wepkp.ybujr;
				break;
			case oxhig.evqod:
				value = (wepkp)1;
				break;
			default:
				value = wepkp.rbthd;
				break;
			}
			base.Data[eu.fj(1035)] = status;
			base.Data[eu.fj(1025)] = reason;
			base.Data[eu.fj(1087)] = remote;
			base.Data[eu.fj(32178)] = value;
			// The reason is stored twice, as an invariant-culture number and as a name, so it can
			// be read without the enum type.
			base.Data[eu.fj(32171)] = ((int)reason).ToString(CultureInfo.InvariantCulture);
			base.Data[eu.fj(32166)] = iqsyb.GetReasonName(reason);
			iqsyb innerException = inner as iqsyb;
			if (innerException != null)
			{
				// An inner iqsyb passes on its vbkot only when that value is not null, so an
				// existing value is never overwritten with null.
				string format = innerException.vbkot;
				if (format != null)
				{
					this.vbkot = format;
				}
			}
		}

		/// <summary>
		/// Reasons without a named case come back as their decimal value; for example, an undefined
		/// value of 42 gives "42".
		/// </summary>
		private static string GetReasonName(gcsek reason)
		{
			switch (reason)
			{
			case gcsek.sowgb:
				return eu.fj(1565);
			case gcsek.ahxhe:
				return eu.fj(1557);
			case gcsek.fmjsb:
				return eu.fj(1537);
			case gcsek.vilhq:
				return eu.fj(1577);
			case gcsek.dxxzt:
				return eu.fj(2011);
			case gcsek.yptkn:
				return eu.fj(1993);
			case gcsek.vqyxp:
				return eu.fj(1984);
			case gcsek.qxnfx:
				return eu.fj(2047);
			case gcsek.yztwq:
				return eu.fj(2030);
			case gcsek.smxmi:
				return eu.fj(1938);
			case gcsek.flaie:
				return eu.fj(1982);
			case gcsek.vqwmc:
				return eu.fj(1953);
			case gcsek.konuj:
				return eu.fj(1874);
			case gcsek.onlck:
				return eu.fj(1914);
			case gcsek.yugjs:
				return eu.fj(1903);
			case gcsek.ddbib:
				return eu.fj(1801);
			case gcsek.mrgbh:
				return eu.fj(1836);
			default:
				return ((int)reason).ToString(CultureInfo.InvariantCulture);
			}
		}

		[NonSerialized]
		private string messageFormat;
	}
}
