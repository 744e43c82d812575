/*
 * Adapts an SSH session and its channels into a socket-like object, and describes the negotiated
 * algorithms and the event and exception data used around a connection. dhjuc gives a session a
 * socket API: each Connect opens a channel through the session, and Send, Receive, Poll and Close
 * forward to that channel. jqdjf maps negotiated algorithm names to enums and keeps a fixed
 * snapshot of them. The EventArgs classes carry values to handlers and sometimes back to the
 * session. tufol keeps its status, side, reason and related values in the exception's Data
 * dictionary.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace brjca {
	/// <summary>
	/// Socket-like wrapper; a channel exists only after a Connect call or when built from an
	/// existing channel, which also takes its session from that channel.
	/// </summary>
	class dhjuc : babzy, IDisposable {
		readonly klxiv session;
		mceul channel;
		internal dhjuc(klxiv session) { this.session = session; }
		internal dhjuc(mceul channel) { session = channel.riavc; this.channel = channel; }
		public esrsd xltom { get { return session.mciry(); } }
		/// <summary>
		/// The timeout always comes from the session; values set here are ignored.
		/// </summary>
		public int Timeout { get { return session.froar; } set { } }
		/// <summary>
		/// Returns the channel's buffered byte count when positive; otherwise it asks uplib(0) and
		/// clamps a negative answer to 0, so callers never see a value below zero.
		/// </summary>
		public int kzuzj { get { int available = channel.ivleo; return available > 0 ? available : Math.Max(0, channel.uplib(0)); } }
		/// <summary>
		/// Checks for a null channel first so the pending-data query is never made on a missing
		/// channel; with a channel, it counts as connected while data is pending or its state is
		/// wbxjd.
		/// </summary>
		public bool Connected { get { return channel != null && (kzuzj > 0 || channel.qeygf == yywgp.wbxjd); } }
		public EndPoint LocalEndPoint { get { return null; } }
		public EndPoint RemoteEndPoint { get { return null; } }
		public bool Poll(int microSeconds, ylovr mode) { return channel.clqqx(microSeconds, mode); }
		/// <summary>
		/// Only IPEndPoint is accepted, since the address is passed on as text together with the
		/// port; any other EndPoint type throws ArgumentException.
		/// </summary>
		public void Connect(EndPoint remoteEP) { IPEndPoint ep = remoteEP as IPEndPoint; if (ep == null) throw new ArgumentException(onigm.qavai); channel = session.stdfr(ep.Address.ToString(), ep.Port); }
		public void Connect(string serverName, int serverPort) { channel = session.stdfr(serverName, serverPort); }
		/// <summary>
		/// Send and Receive throw InvalidOperationException until Connect has produced a channel.
		/// </summary>
		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags) { if (channel == null) throw new InvalidOperationException(onigm.tsine); return channel.ydolv(buffer, offset, count); }
		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags) { if (channel == null) throw new InvalidOperationException(onigm.tsine); return channel.vgeas(buffer, offset, count); }
		/// <summary>
		/// Shutdown and Close do nothing when no channel was ever opened; Dispose simply calls
		/// Close.
		/// </summary>
		public void Shutdown(SocketShutdown how) { if (channel != null) channel.xslmf(); }
		public void Close() { if (channel != null) channel.acjpd(); }
		public void Dispose() { Close(); }
	}

	/// <summary>
	/// Fixed description of one set of negotiated algorithms, each kept as an enum and as its name;
	/// values are set only in the constructors.
	/// </summary>
	public class jqdjf {
		/// <summary>
		/// Shared instance built with the private constructor, so every field keeps its default
		/// value.
		/// </summary>
		internal static readonly jqdjf qspkk = new jqdjf();

		SshMacAlgorithm sendMacAlg;
		public SshMacAlgorithm ghqvq { get { return sendMacAlg; } }

		string sendMacAlgName;
		public string aycwy { get { return sendMacAlgName; } }

		SshEncryptionAlgorithm sendCipherAlg;
		public SshEncryptionAlgorithm culcn { get { return sendCipherAlg; } }

		hsyct sendCipherMode;
		public hsyct dzhca { get { return sendCipherMode; } }

		string sendCipherAlgName;
		public string hugag { get { return sendCipherAlgName; } }

		SshMacAlgorithm recvMacAlg;
		public SshMacAlgorithm dywoo { get { return recvMacAlg; } }

		string recvMacAlgName;
		public string sswgk { get { return recvMacAlgName; } }

		SshEncryptionAlgorithm recvCipherAlg;
		public SshEncryptionAlgorithm nikmz { get { return recvCipherAlg; } }

		hsyct recvCipherMode;
		public hsyct oiifi { get { return recvCipherMode; } }

		string recvCipherAlgName;
		public string ytked { get { return recvCipherAlgName; } }

		bool sendCompression;
		public bool gpcym { get { return sendCompression; } }

		bool recvCompression;
		public bool ckcwd { get { return recvCompression; } }

		SshKeyExchangeAlgorithm kexAlgorithm;
		public SshKeyExchangeAlgorithm kofrw { get { return kexAlgorithm; } }

		string kexAlgorithmName;
		public string rlugv { get { return kexAlgorithmName; } }

		SshHostKeyAlgorithm hostKeyAlgorithm;
		public SshHostKeyAlgorithm zsvwl { get { return hostKeyAlgorithm; } }

		string hostKeyAlgorithmName;
		public string ecvnd { get { return hostKeyAlgorithmName; } }

		HashingAlgorithmId hostKeyHash;
		/// <summary>
		/// Derived from the host key algorithm name at construction, then mapped to
		/// SignatureHashAlgorithm on each read.
		/// </summary>
		public SignatureHashAlgorithm qxisw { get { return knxqk.jnmtb(hostKeyHash); } }

		/// <summary>
		/// Builds a summary from kex and host key names, then send and receive cipher names. The
		/// MAC pair is added only when either side has a non-None MAC, and the compression pair
		/// only when either side compresses.
		/// </summary>
		public override string ToString() {
			StringBuilder e = new StringBuilder();
			e.Append(onigm.yownj);
			e.Append(kexAlgorithmName);
			e.Append(onigm.vhpgd);
			e.Append(hostKeyAlgorithmName);

			e.Append(onigm.vhpgd);
			e.Append(sendCipherAlgName);
			e.Append(onigm.uxckt);
			e.Append(recvCipherAlgName);

			if (sendMacAlg != 0 || recvMacAlg != 0) {
				e.Append(onigm.vhpgd);
				// With no MAC on one side its name is null, so the cipher name is shown instead;
				// e.g. no send MAC but a receive MAC prints the send cipher name, then the receive
				// MAC name.
				e.Append(sendMacAlgName ?? sendCipherAlgName);
				e.Append(onigm.uxckt);
				e.Append(recvMacAlgName ?? recvCipherAlgName);
			}

			if (sendCompression || recvCompression) {
				e.Append(onigm.vhpgd);
				e.Append(sendCompression ? onigm.mjpva : onigm.gtbix);
				e.Append(onigm.uxckt);
				e.Append(recvCompression ? onigm.mjpva : onigm.gtbix);
			}

			return e.ToString();
		}

		private jqdjf() { }

		internal jqdjf(zcawl sendMac, zcawl recvMac, ojbgt sendCipher, ojbgt recvCipher, SshKeyExchangeAlgorithm kex, string kexAlg, SshHostKeyAlgorithm hostKey, string hostKeyAlg, bool sendZlib, bool recvZlib) {
			// A null MAC leaves the name null and records None, which ToString relies on for its
			// fallback.
			if (sendMac != null) { sendMacAlg = sendMac.ntfnp; sendMacAlgName = sendMac.lffdu; } else { sendMacAlg = SshMacAlgorithm.None; }
			sendCipherAlg = sendCipher.bvwde; sendCipherMode = sendCipher.xhydh(); sendCipherAlgName = sendCipher.xrndc;
			if (recvMac != null) { recvMacAlg = recvMac.ntfnp; recvMacAlgName = recvMac.lffdu; } else { recvMacAlg = SshMacAlgorithm.None; }
			recvCipherAlg = recvCipher.bvwde; recvCipherMode = recvCipher.xhydh(); recvCipherAlgName = recvCipher.xrndc;
			kexAlgorithm = kex; kexAlgorithmName = kexAlg; hostKeyAlgorithm = hostKey; hostKeyAlgorithmName = hostKeyAlg; hostKeyHash = abtyx.jwtmt(hostKeyAlg);
			sendCompression = sendZlib; recvCompression = recvZlib;
		}

		/// <summary>
		/// Maps a kex name to its enum and fills the out values. group is positive for fixed
		/// groups, 0 for group exchange and -1 for elliptic curves. Only curve entries set keySize
		/// and curve; e.g. the P-384 entry gives SHA384, keySize 384, group -1.
		/// </summary>
		internal static SshKeyExchangeAlgorithm mxelh(string name, out HashingAlgorithmId hash, out int group, out int keySize, out string curve) {
			SshKeyExchangeAlgorithm e;
			group = 0; keySize = 0; curve = null;
			switch (name) {
			case onigm.cygzb: e = SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1; hash = HashingAlgorithmId.SHA1; group = 2; break;
			case onigm.zkncr: e = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1; hash = HashingAlgorithmId.SHA1; group = 14; break;
			case onigm.ghudv: e = SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256; hash = HashingAlgorithmId.SHA256; group = 14; break;
			case onigm.ilbll: e = SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512; hash = HashingAlgorithmId.SHA512; group = 15; break;
			case onigm.geadn: e = SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512; hash = HashingAlgorithmId.SHA512; group = 16; break;
			case onigm.shwrx: e = SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512; hash = HashingAlgorithmId.SHA512; group = 17; break;
			case onigm.cqyan: e = SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512; hash = HashingAlgorithmId.SHA512; group = 18; break;
			case onigm.webnf: e = SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1; hash = HashingAlgorithmId.SHA1; break;
			case onigm.spzvd: e = SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256; hash = HashingAlgorithmId.SHA256; break;

			case onigm.fbofy: e = SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256; hash = HashingAlgorithmId.SHA256; curve = onigm.ucpmz; keySize = 256; group = -1; break;
			case onigm.ualuy: e = SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384; hash = HashingAlgorithmId.SHA384; curve = onigm.ypqux; keySize = 384; group = -1; break;
			case onigm.ldock: e = SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521; hash = HashingAlgorithmId.SHA512; curve = onigm.ituji; keySize = 521; group = -1; break;
			case onigm.yyibk: e = SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1; hash = HashingAlgorithmId.SHA256; curve = onigm.oufbf; keySize = 256; group = -1; break;
			// Two names map to the same Curve25519 result.
			case onigm.pzqio:
			case onigm.qddvy: e = SshKeyExchangeAlgorithm.Curve25519; hash = HashingAlgorithmId.SHA256; curve = onigm.tpolb; keySize = 256; group = -1; break;
			// Unknown names return None with default hash, group 0, keySize 0 and a null curve
			// rather than throwing.
			default: e = SshKeyExchangeAlgorithm.None; hash = default(HashingAlgorithmId); break;
			}
			return e;
		}

		/// <summary>
		/// Maps a host key algorithm name to its enum; unknown names yield None.
		/// </summary>
		internal static SshHostKeyAlgorithm blzwa(string name) {
			switch (name) {
			case onigm.yywun: return SshHostKeyAlgorithm.RSA;
			case onigm.lrcgv: return SshHostKeyAlgorithm.DSS;
			case onigm.dlvox: return SshHostKeyAlgorithm.Certificate;
			case onigm.pmdey: return SshHostKeyAlgorithm.ED25519;
			case onigm.mjmki: return SshHostKeyAlgorithm.ECDsaNistP256;
			case onigm.xwevc: return SshHostKeyAlgorithm.ECDsaNistP384;
			case onigm.nmoyr: return SshHostKeyAlgorithm.ECDsaNistP521;
			case onigm.zrcog: return SshHostKeyAlgorithm.ECDsaSecp256k1;
			default: return SshHostKeyAlgorithm.None;
			}
		}
	}

	public class yabnm : EventArgs {
		readonly string message;
		public string csptr { get { return message; } }
		public yabnm(string message) { this.message = message; }
	}

	/// <summary>
	/// Carries a server key check to handlers; mofrq starts false, and a handler sets it to accept.
	/// </summary>
	public class ynzxh : EventArgs {
		readonly qkcij fingerprint; public qkcij gbtom { get { return fingerprint; } }
		readonly abtyx serverKey; public abtyx jufks { get { return serverKey; } }
		readonly string serverName; internal string gujnr { get { return serverName; } }
		bool accept; public bool mofrq { get { return accept; } set { accept = value; } }
		/// <summary>
		/// Built from a fingerprint alone, the key and server name stay null.
		/// </summary>
		public ynzxh(qkcij fingerprint) { this.fingerprint = fingerprint; }
		public ynzxh(abtyx serverKey) : this(serverKey, null) { }
		/// <summary>
		/// The fingerprint is read from the key, so both properties agree.
		/// </summary>
		internal ynzxh(abtyx serverKey, string serverName) { this.serverKey = serverKey; fingerprint = serverKey.xbczr; this.serverName = serverName; }
	}

	public class tlnvj : EventArgs {
		readonly string name; public string ncwux { get { return name; } }
		readonly string instructions; public string qhrat { get { return instructions; } }

		/// <summary>
		/// Three-state result: false at construction, true when set, or null after pxwks. The
		/// getter reports true only for true, so false and null read the same here.
		/// </summary>
		bool? result; public bool wcwdv { get { return result == true; } set { result = value; } }
		/// <summary>
		/// Only ckznl tells null apart from false.
		/// </summary>
		internal bool ckznl { get { return !result.HasValue; } }
		public void pxwks() { result = null; }

		qixay prompts; public qixay wgegz { get { return prompts; } }

		internal tlnvj(string name, string instructions, string[] prompt, bool[] echo) {
			result = false; this.name = name; this.instructions = instructions; prompts = new qixay(prompt, echo);
		}
	}

	public class gthzv : EventArgs {
		readonly byte[] data; public byte[] seawl() { return data; }
		public int dgmhy { get { return data.Length; } }

		readonly int code; public int vkyfn { get { return code; } }

		/// <summary>
		/// Copies only the count bytes starting at offset, so later changes to the caller's buffer
		/// do not reach handlers; e.g. offset 4 and count 10 gives a 10-byte array. seawl returns
		/// that copy itself, not a new one.
		/// </summary>
		internal gthzv(int code, byte[] buffer, int offset, int count) { this.code = code; data = new byte[count]; Array.Copy(buffer, offset, data, 0, count); }
	}

	/// <summary>
	/// Lets a handler decide once about an incoming request: ahtuw or zmveo accepts through the
	/// session, and saica rejects.
	/// </summary>
	public class lihkn : EventArgs {
		klxiv session; abttb info;

		djfsk handle;
		public djfsk xwcel { get { return handle; } private set { handle = value; } }

		bool? accepted;
		/// <summary>
		/// Null until a decision is made; afterwards true for accepted and false for rejected.
		/// </summary>
		internal bool? qtnrs { get { return accepted; } private set { accepted = value; } }

		/// <summary>
		/// Accepts with a window size of 131072 bytes.
		/// </summary>
		public mceul ahtuw() { return zmveo(131072); }
		/// <summary>
		/// Any second decision throws, so a request cannot be both accepted and rejected; the flag
		/// is set before the session call.
		/// </summary>
		internal mceul zmveo(int windowSize) { if (qtnrs != null) throw new InvalidOperationException(onigm.ldiyd); qtnrs = true; return session.eocaz(info, windowSize); }

		public void saica() { if (qtnrs != null) throw new InvalidOperationException(onigm.ldiyd); qtnrs = false; session.fbqhi(info); }

		internal lihkn(klxiv session, djfsk handle, abttb info) { this.session = session; xwcel = handle; this.info = info; }
	}

	public partial class tufol : gggiz {
		/// <summary>
		/// The Data-backed properties return a default when the entry is missing or of another
		/// type, so they never throw for a mismatch.
		/// </summary>
		public pyxlo xerxw { get { object o = Data[onigm.ffzem]; return o is pyxlo ? (pyxlo) o : pyxlo.qvzpr; } }
		internal ngnmu mqanf { get { object o = Data[onigm.heytj]; return o is ngnmu ? (ngnmu) o : ngnmu.nlxte; } }
		internal bool jrqnu { get { object o = Data[onigm.jqkut]; return o is bool ? (bool) o : false; } }
		/// <summary>
		/// True when the remote flag is set or the reason is anything other than ssnbj.
		/// </summary>
		internal bool kitjm { get { return jrqnu || mqanf != ngnmu.ssnbj; } }

		internal string jlqnm { get { return Data[onigm.vomsv] as string; } set { Data[onigm.vomsv] = value; } }
		public kezgl wbeer() { return Data[onigm.ydomj] as kezgl; }
		internal void bxbgf(kezgl p0) { Data[onigm.ydomj] = p0; }

		[NonSerialized]
		string messageFormat; internal string riegl { get { return messageFormat; } set { messageFormat = value; } }
		/// <summary>
		/// Without a format the plain Message is returned; otherwise Message is put into the
		/// format.
		/// </summary>
		internal string jqphk() { return messageFormat == null ? Message : hlsgg.imtez(messageFormat, Message); }

		/// <summary>
		/// Picks a phrase for the reason, falling back to a pattern filled with the numeric reason,
		/// then combines it with a side label chosen from remote and the description.
		/// </summary>
		static string ComposeMessage(ngnmu reason, bool remote, string description) {
			string p;
			switch (reason) {
			case ngnmu.qqmzn: p = onigm.rxgjz; break;
			case ngnmu.gmzqj: p = onigm.rwgqr; break;
			case ngnmu.vbtdg: p = onigm.paaax; break;
			case ngnmu.axirk: p = onigm.jhdoh; break;
			case ngnmu.xceic: p = onigm.addgd; break;
			case ngnmu.uceyl: p = onigm.plopn; break;
			case ngnmu.xprxp: p = onigm.rqvbd; break;
			case ngnmu.enakb: p = onigm.eyowk; break;
			case ngnmu.fkuzu: p = onigm.yqtry; break;
			case ngnmu.gksnq: p = onigm.rrvot; break;
			case ngnmu.pebfx: p = onigm.gqwzy; break;
			case ngnmu.jpbur: p = onigm.fnzsz; break;
			case ngnmu.ojbcj: p = onigm.tjgoa; break;
			case ngnmu.movab: p = onigm.jlpty; break;
			default: p = hlsgg.imtez(onigm.jlnkb, (int) reason); break;
			}
			return hlsgg.irokf(onigm.yixif, remote ? onigm.lboyb : onigm.fyvya, p, description);
		}

		internal tufol(ngnmu reason, bool remote, string description) : this(reason, remote, ComposeMessage(reason, remote, description), null) { }
		internal tufol(ngnmu reason, string message) : this(reason, false, message, null) { }
		internal tufol(ngnmu reason, string message, Exception inner) : this(reason, false, message, inner) { }
		internal tufol(pyxlo status, string message) : this(message, null, status) { }
		/// <summary>
		/// Wraps another tufol: its formatted message becomes this message, the original becomes
		/// the inner exception, and its status, remote flag and reason are copied.
		/// </summary>
		internal tufol(tufol e) : base(e.jqphk(), e) { SetData(e.xerxw, e.jrqnu, e.mqanf, e); }

		public tufol() : this(null, null) { }
		public tufol(string message) : this(message, null) { }
		public tufol(string message, Exception inner) : this(message, inner, pyxlo.qvzpr) { }

		/// <summary>
		/// Stores status, remote flag, a vooct value mapped from status, the reason as a number
		/// string and the reason name in Data. Both whxlm and ajdnk map to tqyci, and unlisted
		/// statuses map to mgdee.
		/// </summary>
		void SetData(pyxlo status, bool remote, ngnmu reason, Exception inner) {
			vooct p;
			switch (status) {
			case pyxlo.qvzpr: p = vooct.mgdee; break;
			case pyxlo.ynuxl: p = vooct.nulkg; break;
			case pyxlo.gfaam: p = vooct.xufwf; break;
			case pyxlo.whxlm: p = vooct.tqyci; break;
			case pyxlo.ajdnk: p = vooct.tqyci; break;
			case pyxlo.rirkk: p = vooct.ypbwm; break;
			case pyxlo.dzosa: p = vooct.gfiwx; break;
			case pyxlo.qrasl: p = (vooct) 1; break;
			default: p = vooct.mgdee; break;
			}
			// The reason number is written with the invariant culture, so it reads the same under
			// any locale; e.g. reason 11 is stored as "11".
			Data[onigm.ffzem] = status; Data[onigm.jqkut] = remote; Data[onigm.aausk] = p; Data[onigm.nerfs] = ((int) reason).ToString(System.Globalization.CultureInfo.InvariantCulture); Data[onigm.ctoic] = GetReasonName(reason);
			// A string in jlqnm set on an inner tufol is carried up to this exception; a null one
			// leaves the current value alone.
			tufol e = inner as tufol; if (e != null) { string s = e.jlqnm; if (s != null) jlqnm = s; }
		}

		/// <summary>
		/// Unlisted reasons fall back to their number as an invariant-culture string, matching the
		/// stored reason number.
		/// </summary>
		static string GetReasonName(ngnmu reason) {
			switch (reason) {
			case ngnmu.ssnbj: return onigm.jczqj;
			case ngnmu.nlxte: return onigm.tkfbk;
			case ngnmu.qqmzn: return onigm.gfnsp;
			case ngnmu.gmzqj: return onigm.wnhqf;
			case ngnmu.vbtdg: return onigm.hwift;
			case ngnmu.fhjoc: return onigm.oogdw;
			case ngnmu.axirk: return onigm.jyfxr;
			case ngnmu.xceic: return onigm.jgdtv;
			case ngnmu.uceyl: return onigm.exilh;
			case ngnmu.xprxp: return onigm.rkvow;
			case ngnmu.enakb: return onigm.xtvqf;
			case ngnmu.fkuzu: return onigm.gzmyk;
			case ngnmu.gksnq: return onigm.zjjqb;
			case ngnmu.pebfx: return onigm.snwsb;
			case ngnmu.jpbur: return onigm.cecbg;
			case ngnmu.ojbcj: return onigm.kqqik;
			case ngnmu.movab: return onigm.jksfe;
			default: return ((int) reason).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}
	}
}
