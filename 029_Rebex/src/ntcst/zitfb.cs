using System;

using System.Buffers;

using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using ntcst;

namespace ntcst{
/// <summary>
/// SSH algorithm names and helper methods.
/// </summary>
internal static class zitfb {
	#region key exchange algorithms

	// legacy
	public const string pwaec = "diffie-hellman-group1-sha1";
	public const string terkw = "diffie-hellman-group14-sha1";
	public const string beeog = "diffie-hellman-group14-sha256";
	public const string frwvs = "diffie-hellman-group15-sha512";
	public const string rvxlk = "diffie-hellman-group16-sha512";
	public const string bndbj = "diffie-hellman-group17-sha512";
	public const string rgyfj = "diffie-hellman-group18-sha512";
	public const string psibx = "diffie-hellman-group-exchange-sha1";
	public const string occhu = "diffie-hellman-group-exchange-sha256";

	// ephemeral
	public const string bgjpt = "ecdh-sha2-nistp256";
	public const string dfsxx = "ecdh-sha2-nistp384";
	public const string qjauc = "ecdh-sha2-nistp521";
	public const string wesiy = "ecdh-sha2-1.3.132.0.10"; // secp256k1
	public const string sgqzz = "curve25519-sha256@libssh.org";
	public const string zyxzp = "curve25519-sha256"; // X25519

	// hybridizations
	public const string lggyj = "mlkem768x25519-sha256";
	public const string hheqy = "mlkem768nistp256-sha256";
	public const string dkdkm = "mlkem1024nistp384-sha384";

	#endregion

	#region host key algorithms

	public const string jhhjf = "ssh-rsa";
	public const string eozdi = "ssh-rsa-cert-v01@openssh.com";
	public const string azkxj = "x509v3-sign-rsa"; // X.509 certificates distributed in SSH format (version 1, without alg suffix)

	/// <summary>
	/// Same string as jhhjf. Any value comparison matches both, so the two cannot be told apart at
	/// run time.
	/// </summary>
	public const string gdkeq = "ssh-rsa";
	public const string rtepp = "ssh-dss";
	public const string ctlbn = "rsa-sha2-256";
	public const string egbdn = "rsa-sha2-512";

	public const string tnplw = "ssh-rsa-sha256@ssh.com";
	public const string lhlvk = "ssh-rsa-sha384@ssh.com";
	public const string cycfh = "ssh-rsa-sha512@ssh.com";


	public const string wudtr = "ssh-ed25519";

	public const string tngor = "ecdsa-sha2-nistp256";
	public const string ecvdv = "ecdsa-sha2-nistp384";
	public const string idybj = "ecdsa-sha2-nistp521";
	public const string aqxam = "ecdsa-sha2-1.3.132.0.10";

	// with OpenSSH certificates
	public const string rajjv = "-cert-v01@openssh.com";
	public const string gombl = ctlbn + rajjv;
	public const string vfuua = egbdn + rajjv;
	public const string sgmva = tngor + rajjv;
	public const string xasuf = ecvdv + rajjv;
	public const string ihknd = idybj + rajjv;
	public const string gabtp = wudtr + rajjv;

	// with X.509 certificates
	public const string kaxmz = "x509v3-ecdsa-sha2-nistp256";
	public const string xlpip = "x509v3-ecdsa-sha2-nistp384";
	public const string uiovx = "x509v3-ecdsa-sha2-nistp521";

	/// <summary>
	/// Must stay equal to cmwno.Length. It is the prefix length to skip when reading the algorithm
	/// part after "x509v3-".
	/// </summary>
	public const int jxkar = 7; // "x509v3-".Length
	public const string cmwno = "x509v3-";
	public const string pnckv = cmwno + "rsa2048-sha256";
	public const string ubsip = cmwno + "sign-rsa-sha256@ssh.com";
	/// <summary>
	/// Same value as azkxj, the plain name with no hash suffix.
	/// </summary>
	public const string mjlam = azkxj; // alias for x509v3-sign-rsa without suffix. Current versions should always be used with a suffix, but legacy versions (v1.x) did not use suffixes
	public const string jeatm = cmwno + "sign-dss";


	public const string kiwil = "ssh-mldsa-44";
	public const string lvhzp = "ssh-mldsa-65";
	public const string tjghi = "ssh-mldsa-87";

	public const string vwmex = "ssh-mldsa44";
	public const string ncblx = "ssh-mldsa65";
	public const string mbezw = "ssh-mldsa87";

	public const string sdrvo = "mldsa-44";
	public const string bzsmy = "mldsa-65";
	public const string truca = "mldsa-87";

	public const string pugbs = "x509v3-mldsa-44";
	public const string yssrc = "x509v3-mldsa-65";
	public const string woesw = "x509v3-mldsa-87";

	public const string gzbuc = "ssh-mldsa44-ed25519";
	public const string yiqjr = "ssh-mldsa87-p384";

	#endregion

	#region encryptions and mac algorithms

	public const string bafrb = "aes256-gcm@openssh.com"; // AEAD_AES_256_GCM
	public const string idchh = "aes128-gcm@openssh.com"; // AEAD_AES_128_GCM

	public const string hlsps = "chacha20-poly1305@openssh.com";

	#endregion

	#region compression algorithms

	public const string pzndf = "zlib";

	#endregion

	#region none

	public const string jdixf = "none";

	#endregion

	#region RFC8308: Extension Negotiation in the Secure Shell (SSH) Protocol

	public const string dkutu = "ext-info-c";
	public const string ewtol = "ext-info-s";

	#endregion

	// RFC 4251:
	//    To facilitate distinguishing between official names and
	//    unofficial names, the character '@' is reserved to delimit a
	//    fully qualified domain name (FQDN).
	//
	//    The entities for which residual names are not to be
	//    registered are the two identification strings, algorithm
	//    names (for encryption, authentication, key exchange,
	//    compression, message authentication, public key, private key,
	//    signature formats, etc.), extension names, channel type
	//    names, global request names, and the disconnection reason
	//    codes.

	#region strict key exchange

	public const string qeejt = "kex-strict-c-v00@openssh.com";
	public const string abwqk = "kex-strict-s-v00@openssh.com";

	#endregion

	/// <summary>
	/// Determines whether specified algorithm name is in form "ALG-cert-v01@openssh.com".
	/// </summary>
	public static bool gwdhs(string algorithmName) {
		return algorithmName.EndsWith(rajjv, StringComparison.Ordinal);
	}

	/// <summary>
	/// Converts an ML-DSA key type name to its object identifier.
	/// </summary>
	public static string etipr(string composite) {
		// Each security level accepts three spellings: dashed with "ssh-", undashed with "ssh-",
		// and bare. All three give one OID. Any other name is handed to lupdk.ppghn unchanged.
		switch (composite) {
			case kiwil:
			case vwmex:
			case sdrvo:
				return "2.16.840.1.101.3.4.3.17";
			case lvhzp:
			case ncblx:
			case bzsmy:
				return "2.16.840.1.101.3.4.3.18";
			case tjghi:
			case mbezw:
			case truca:
				return "2.16.840.1.101.3.4.3.19";

			default:
				return lupdk.ppghn(composite);
		}
	}

	/// <summary>
	/// Only the two composite key types have an OID here. Every other name, including the plain
	/// ML-DSA ones, returns null, and callers must handle that.
	/// </summary>
	public static string glwpl(string keyType) {
		switch (keyType) {
			// ssh-mldsa44-ed25519
			case gzbuc:
				return "1.3.6.1.5.5.7.6.39";

			// ssh-mldsa87-p384
			case yiqjr:
				return "1.3.6.1.5.5.7.6.49";

			default:
				return null;
		}
	}

	public static bool rsyao(SshHostKeyAlgorithm keyType) {
		// This tests exact equality with the two combined flag values. A value with any extra or
		// missing bit returns false, including each single flag alone.
		if ((keyType == (SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.MLDsa44)) || (keyType == (SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.MLDsa87)))  // non-standard hybrid
			return true;

		return false;
	}

	internal static string xajno(AsymmetricKeyAlgorithm info) {
		// The string switch is ordinal and case-sensitive, so the algorithm name must match
		// exactly. Unknown names give null.
		switch (info.Name) {
			case "MLDSA44-Ed25519-SHA512": return gzbuc; // "ssh-mldsa44-ed25519"
			case "MLDSA87-ECDSA-P384-SHA512": return yiqjr; // "ssh-mldsa87-p384"

			default: return null;
		}
	}

	/// <summary>
	/// Tries to convert <see cref="SshHostKeyAlgorithm"/> single (not combined) value to our string representation.
	/// </summary>
	public static string tebld(SshHostKeyAlgorithm flag) {
		// Single flags map to one name each. Only the two hybrid combinations below are accepted
		// as combined values, and any other combination returns null.
		switch (flag) {
			// This is the literal "ssh-rsa", equal to both jhhjf and gdkeq.
			case SshHostKeyAlgorithm.RSA: return "ssh-rsa";
			case SshHostKeyAlgorithm.DSS: return rtepp;

			case SshHostKeyAlgorithm.ED25519: return wudtr;

			case SshHostKeyAlgorithm.ECDsaNistP256: return tngor;
			case SshHostKeyAlgorithm.ECDsaNistP384: return ecvdv;
			case SshHostKeyAlgorithm.ECDsaNistP521: return idybj;
			case SshHostKeyAlgorithm.ECDsaSecp256k1: return aqxam;

			case SshHostKeyAlgorithm.MLDsa44: return kiwil;
			case SshHostKeyAlgorithm.MLDsa65: return lvhzp;
			case SshHostKeyAlgorithm.MLDsa87: return tjghi;

			// The OR of two flags is a constant case label. If it ever equalled a single flag's
			// value, the switch would no longer compile because of the duplicate label.
			case SshHostKeyAlgorithm.ED25519 /* OID 1.3.101.112 */ | SshHostKeyAlgorithm.MLDsa44 /* OID 2.16.840.1.101.3.4.3.17 */:
				return gzbuc;

			case SshHostKeyAlgorithm.ECDsaNistP384 /* OID 1.3.132.0.34 */ | SshHostKeyAlgorithm.MLDsa87 /* OID 2.16.840.1.101.3.4.3.19 */:
				return yiqjr;

			default: return null;
		}
	}
}

/// <summary>
/// Provides data for the <c>SslCertificateValidate</c> event.
/// </summary>
public class beitn: EventArgs {
	private readonly string buqqy;

	/// <summary>
	/// Gets the error description.
	/// </summary>
	public string dsdea {
		get { return buqqy; }
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="beitn"/> class.
	/// </summary>
	/// <param name="errorDescription">The error string.</param>
	public beitn(string errorDescription) {
		buqqy = errorDescription;
	}
}

/// <summary>
/// Provides data for the <c>VerifyHostKey</c> event.
/// </summary>
public class mtofy: EventArgs {
	private readonly zynyi thlwf;
	private readonly hzasw butii;
	private readonly string denah;
	private bool ttlcs;

	/// <summary>
	/// Gets the identifier of host key algorithm - either <c>ssh-*</c> or <c>x509v3-*</c>.
	/// </summary>
	public zynyi kouff {
		get { return thlwf; }
	}

	/// <summary>
	/// Gets the details of the SSH session to be authenticated by this host key ,including the key exchange state.
	/// </summary>
	public hzasw epycs {
		get { return butii; }
	}

	/// <summary>
	/// Host key certificate (OpenSSH format), if the <see cref="SshHostKeyAlgorithm"/> specified that certificate (forces only it).
	/// </summary>
	internal string mtrmq {
		get { return denah; }
	}

	/// <summary>
	/// Gets or sets whether to accept and remember the host key.
	/// </summary>
	public bool ydtzu {
		get { return ttlcs; }
		set { ttlcs = value; }
	}

	/// <summary>
	/// A key-only instance leaves the session and the certificate null.
	/// </summary>
	public mtofy(zynyi hostKey) {
		thlwf = hostKey;
	}

	public mtofy(hzasw session) :
		this(session, null) {
	}

	internal mtofy(hzasw session, string cert) {
		butii = session;
		// The host key is taken from the session, so both constructors always fill kouff.
		thlwf = session.fbdfc;

		denah = cert;
	}
}


/// <summary>
/// Provides data for the <c>VerifyCertificate</c> event.
/// </summary>
public class utktz: EventArgs {
	private readonly string nzgsh;
	private readonly string nauar;

	private bool? kiutg;

	private qidvz aebyt;

	/// <summary>
	/// Gets the name of the host matching this server's host key.
	/// </summary>
	public string vclna {
		get { return nzgsh; }
	}

	/// <summary>
	/// Gets the key fingerprint (SHA-2-256 hash algorithm in Base64 format).
	/// </summary>
	public string ufrti {
		get { return nauar; }
	}

	/// <summary>
	/// Gets or sets whether to accept and remember the host key.
	/// </summary>
	public bool jtaes {
		// While the decision is unset (null), this reads as false.
		get { return kiutg.GetValueOrDefault(); }
		set { kiutg = value; }
	}

	internal bool dbvhx {
		get { return !kiutg.HasValue; }
	}

	public void ydatc() {
		kiutg = null;
	}

	public qidvz gxgpd {
		get { return aebyt; }
	}

	internal utktz(string hostName, string fingerprint, string[] chainReason, bool[] chainResult) {
		// This starts as false, not null, so dbvhx is false until ydatc clears the decision.
		kiutg = false;
		nzgsh = hostName;
		nauar = fingerprint;
		aebyt = new qidvz(chainReason, chainResult);
	}
}

/// <summary>
/// Provides data for the <see cref="UserAuth.LoginMessage"/> event.
/// </summary>
public class vhozz: EventArgs {
	private readonly byte[] nsbkd; // message data
	private readonly int ieoav; // chunk index

	/// <summary>
	/// Gets the message data (length <see cref="bfabp"/>). The message data is UTF-8 encoded.
	/// </summary>
	/// <seealso cref="upqkc"/>
	public byte[] iovzr() {
		return nsbkd;
	}

	/// <summary>
	/// Gets the length of the message.
	/// </summary>
	public int bfabp {
		// This is a count of UTF-8 bytes, not of characters.
		get { return nsbkd.Length; }
	}

	/// <summary>
	/// Gets the zero-based index of this chunk.
	/// </summary>
	/// <seealso cref="iovzr"/>
	public int upqkc {
		get { return ieoav; }
	}

	internal vhozz(int index, byte[] messageData, int offset, int count) {
		ieoav = index;
		// The chunk is copied into its own array. A later change to messageData does not alter
		// what handlers see. An offset or count outside messageData makes Array.Copy throw.
		nsbkd = new byte[count];
		System.Array.Copy(messageData, offset, nsbkd, 0, count);
	}
}

/// <summary>
/// Provides data for the <see cref="Channel.ConnectionRequested"/> event.
/// </summary>
public class vjawr : EventArgs {
	private mnegr csevy; // protocol handle
	private vzvac gcdcl; // channel-handle

	private wungr yehfp;
	private bool? teupw;

	/// <summary>
	/// Gets the details of the opened forwarded (reverse) channel.
	/// </summary>
	public wungr rdwuh {
		get { return yehfp; }
		private set { yehfp = value; }
	}

	/// <summary>
	/// Gets whether accept was called on this service. It could only be accepted once.
	/// </summary>
	internal bool? ucvkf {
		get { return teupw; }
		private set { teupw = value; }
	}


	/// <summary>
	/// Accepts the opened channel using default window size.
	/// </summary>
	/// <returns>Returns the newly opened channel.</returns>
	public deazj rmbja() {
		// The default window is 131072 bytes, which is 128 KiB.
		return yrbde(131072);
	}

	/// <summary>
	/// Accepts the opened channel using given window-size.
	/// </summary>
	/// <param name="initialWindowSize">The inital window size.</param>
	/// <returns>Returns the newly opened channel.</returns>
	internal deazj yrbde(int initialWindowSize) {
		// The accept/reject decision can be made only once. null means undecided, true means
		// accepted, false means rejected.
		if (ucvkf != null)
			throw new System.InvalidOperationException("Already accepted or rejected.");

		// The flag is set before the channel is opened. If tmogi throws, the request still counts
		// as accepted and cannot be retried or rejected.
		teupw = true;

		return csevy.tmogi(gcdcl, initialWindowSize);
	}

	/// <summary>
	/// Rejects the opened channel.
	/// </summary>
	public void vdluk() {
		if (ucvkf != null)
			throw new InvalidOperationException("Already accepted or rejected.");

		// The flag is set before ejvuf runs, so a failing reject still blocks any later accept.
		teupw = false;

		csevy.ejvuf(gcdcl);
	}

	internal vjawr(mnegr protocol, wungr lastOpenedChannel, vzvac channel) {
		csevy = protocol;
		rdwuh = lastOpenedChannel;
		gcdcl = channel;
	}
}


/// <summary>
/// Represents SSH host key (a public key).
/// </summary>
public class zynyi {

	#region data members

	private readonly byte[] uepup;

	#endregion data members

	#region constructors

	/// <summary>
	/// The caller's array is stored by reference. Changing it afterwards changes every fingerprint
	/// computed later.
	/// </summary>
	private zynyi(byte[] key) {
		uepup = key;
	}

	/// <summary>
	/// Loads SSH host key from <c>byte</c> array.
	/// </summary>
	public static zynyi lkqmy(byte[] key) {
		if (key == null)
			throw new ArgumentNullException("key");

		return new zynyi(key);
	}

	/// <summary>
	/// Loads SSH host key from base-64-encoded non-authoritative string input.
	/// </summary>
	/// <param name="encodedKey">This parameter is not authoritative source.</param>
	public static zynyi nyshw(string encodedKey) {
		if (encodedKey == null)
			throw new ArgumentNullException("encodedKey");

		byte[] key;
		try {
			key = Convert.FromBase64String(encodedKey);
		} catch (FormatException) {
			// A malformed Base64 string surfaces as ArgumentException naming the parameter, not as
			// FormatException.
			throw new ArgumentException("Invalid Base-64 encoding.", "encodedKey");
		}

		return new zynyi(key);
	}

	#endregion constructors

	#region public methods

	/// <summary>
	/// Gets the fingerprint of this key.
	/// </summary>
	/// <remarks>
	/// The fingerprint is MD5 hash of the key.
	/// </remarks>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[System.ComponentModel.Browsable(false)]
	[Obsolete("ToArray() method has been deprecated. Use ToArray(SignatureHashAlgorithm) instead.", false)]
	public byte[] cgwgi() {
		return nnpsj(SignatureHashAlgorithm.MD5);
	}

	/// <summary>
	/// Returns MD5 hash of host key
	/// </summary>
	/// <remarks>
	/// The fingerprint is MD5 hash of the key in Base64 format.
	/// </remarks>
	public override string ToString() {
		// The Base64 form is used here, not the colon form. A 16-byte MD5 becomes 24 characters,
		// which is 22 after the "==" padding is trimmed.
		return sqjuy(SignatureHashAlgorithm.MD5, true);
	}

	public byte[] nnpsj(SignatureHashAlgorithm hashAlgorithm) {
		HashingAlgorithmId csAlgorithm;
		switch (hashAlgorithm) {
			case SignatureHashAlgorithm.SHA512: csAlgorithm = HashingAlgorithmId.SHA512; break;
			case SignatureHashAlgorithm.SHA384: csAlgorithm = HashingAlgorithmId.SHA384; break;
			case SignatureHashAlgorithm.SHA256: csAlgorithm = HashingAlgorithmId.SHA256; break;
			case SignatureHashAlgorithm.SHA1: csAlgorithm = HashingAlgorithmId.SHA1; break;
			case SignatureHashAlgorithm.MD5: csAlgorithm = HashingAlgorithmId.MD5; break;
			case SignatureHashAlgorithm.MD5SHA1: csAlgorithm = HashingAlgorithmId.MD5SHA1; break;
			case SignatureHashAlgorithm.SHA224: csAlgorithm = HashingAlgorithmId.SHA224; break;
			// Any value not listed above falls back to MD4.
			default: csAlgorithm = HashingAlgorithmId.MD4; break;
		}

		// compute the hash
		var hf = new xiwye(csAlgorithm, true);
		return hf.zfrzk(uepup);
	}

	/// <summary>
	/// Returns hashes of host key.
	/// </summary>
	/// <remarks>
	/// The fingerprint is in form <c>db:c0:88:d0:03:aa:12:68:60:79:5e:e5:f8:e7:98:f6</c>
	/// </remarks>
	public string lkxaq(SignatureHashAlgorithm hashAlgorithm) {
		return sqjuy(hashAlgorithm, false);
	}

	public string sqjuy(SignatureHashAlgorithm hashAlgorithm, bool format) {
		// compute the hash
		byte[] hash = nnpsj(hashAlgorithm);

		if (format)
			return Convert.ToBase64String(hash).TrimEnd('=');
		else
			return BitConverter.ToString(hash).ToLowerInvariant().Replace('-', ':');
	}

	#endregion public methods
}

/// <summary>
/// Represents the GSSAPI configuration settings to be used for the SSH GSSAPI methods: <c>gssapi-with-mic</c> and <c>gssapi-keyex</c>.
/// </summary>
/// <remarks>
/// See RFC 4462, RFC 8732 and OpenSSH implementation for the details. Follwoing diagram depicts typical authentication exchange with both GSSAPI methods.
/// <note type="caption">Minimal sequence diagram of flawless SSH authentication exchange using GSSAPI</note>
/// <code>
/// C->S:  SSH_MSG_USERAUTH_REQUEST (methods with MIC are preferred, first comes "gssapi-with-mic")
/// S->C:  SSH_MSG_USERAUTH_FAILURE (preferred method not supported)
/// C->S:  SSH_MSG_USERAUTH_REQUEST (next preferred method, this time it is "gssapi-keyex")
/// S->C:  SSH_MSG_USERAUTH_GSSAPI_RESPONSE (ACCEPT, server prepared)
/// C->K:  GSS_Init_sec_context (ACK from KDC, initiation token)
/// C->S:  SSH_MSG_USERAUTH_REQUEST (with ticket and MIC given in previous step)
/// S->C:  SSH_MSG_USERAUTH_SUCCESS
/// </code>
/// The only input data provided in this type is for the the first authorization step, where the credentials are looked up to produce the initiation token. Other steps are internal
/// and not exposed to the application layer.
/// </remarks>
public class cvzjd: ICloneable {
	// Minimum required list of supported GSS-API mechanisms (RFC 4462 §4.2)
	internal const string sjkse = "1.3.6.1.4.1.311.2.2.10"; // NTLM
	internal const string thyya = "1.2.840.113554.1.2.2"; // Kerberos 5

	private string ijwfu;
	private string sscpl; // may be NULL, if 'jcpbp' is defined (kerberos only)
	private string dsrhr; // may be NULL (for the default credentials) (kerberos only)
	private string puwwf; // may be NULL (for the default credentials) (kerberos only)
	private string cebog; // may be NULL
	private hlfgr[] ynoyg;
	private bool nljde;

	/// <summary>
	/// Clones this instance.
	/// </summary>
	/// <returns>Returns the complete copy of this instance.</returns>
	public cvzjd sdsgw() {
		// The constructor takes (host, realm, service user), so dsrhr and sscpl are passed in that
		// order. The mechanism array is shared, not copied. Shown code only ever replaces ynoyg
		// and never writes into it.
		return new cvzjd(ijwfu, dsrhr, sscpl) {
			puwwf = puwwf,
			cebog = cebog,
			ynoyg = ynoyg,
			nljde = nljde,
		};
	}
	object ICloneable.Clone() {
		return sdsgw();
	}

	/// <summary>
	/// Gets or sets the hostname.
	/// </summary>
	/// <remarks>The hostname must be set as a target of this SSH connection, not user's host where the client application sstarts. So in the general applications, the value of this
	/// property is equal to the item given in the <see cref="NetworkSessionParameters.Host"/> property.</remarks>
	public string jgagp {
		get { return ijwfu; }
		set { ijwfu = value; }
	}

	/// <summary>
	/// Gets or sets the hostname of the server machine (used for default canonicalizations: SPN, service user-principalname...). When NULL, <see cref="jgagp"/> property is used.
	/// </summary>
	/// <remarks>Ignored by Windows SSPI (where system default is always used), respected by Mono.Security library (Mono Gssapi implementation).</remarks>
	public string mmwtv {
		get { return sscpl; }
		set { sscpl = value; }
	}

	/// <summary>
	/// Gets or sets the realm.
	/// </summary>
	/// <remarks>
	/// Ignored by Windows SSPI (where system default is always used), respected by Mono.Security library (Mono Gssapi implementation).
	/// </remarks>
	public string jcpbp {
		get { return dsrhr; }
		set { dsrhr = value; }
	}

	/// <summary>
	/// Gets or sets the name of the certificate registered in the KDC.
	/// </summary>
	/// <remarks>
	/// Ignored by Windows SSPI (where system default is always used), respected by Mono.Security library (Mono Gssapi implementation).
	/// </remarks>
	public string abhzx {
		get { return puwwf; }
		set { puwwf = value; }
	}

	/// <summary>
	/// Gets or sets optional target name of the SSH service (normally never used).
	/// </summary>
	/// <remarks>
	/// Ignored by Windows SSPI (where system default is always used), respected by Mono.Security library (Mono Gssapi implementation).
	/// </remarks>
	public string rwvrs {
		get { return cebog; }
		set { cebog = value; }
	}

	/// <summary>
	/// Translates the internal mechanism types to string array for SSH layer.
	/// </summary>
	internal string[] frkme() {
		// The result always has ynoyg.Length entries. An unrecognized mechanism leaves a null slot
		// instead of shortening the array.
		string[] result = new string[ynoyg.Length];
		for (int i = 0; i < result.Length; i++) {
			string asString;
			switch (ynoyg[i]) {
				case hlfgr.mezzu: asString = sjkse; break;
				case hlfgr.azqfh: asString = thyya; break;
				default: continue; // invalid value => IGNORE
			}
			result[i] = asString;
		}
		return result;
	}

	/// <summary>
	/// Gets or sets whether to include OpenSSH's <c>GSSAPIClientIdentity</c>.
	/// </summary>
	public bool yebfk {
		get { return nljde; }
		set { nljde = value; }
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="cvzjd"/> class.
	/// </summary>
	public cvzjd() {
		// Setting the defaults here means ynoyg is never null. The three-argument constructor
		// chains to this one before assigning its fields.
		ibsab(null);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="cvzjd"/> class.
	/// </summary>
	/// <param name="targetHostName">Name of the host.</param>
	/// <param name="realmName">Name of the realm.</param>
	/// <param name="serviceUserName">Name of the service user.</param>
	public cvzjd(string targetHostName, string realmName, string serviceUserName)
		: this() {
		// only for Kerberos5:
		ijwfu = targetHostName;
		sscpl = serviceUserName; // it is the only thing we (may) need
		dsrhr = realmName; // it is here for NEGO negotiations (MIT KDC)
	}

	/// <summary>
	/// Returns the mechanisms allowed to be negotiated (dynamically generated array). Ignored unless <see cref="NetworkSessionParameters.AutoLogin"/> is <c>true</c> and the GSSAPI
	/// methods are enabled in the <see cref="SshParameters.Authentication"/>.
	/// </summary>
	public hlfgr[] pepng() {
		// A copy is returned, so editing the result does not change the configured mechanisms.
		return (hlfgr[])ynoyg.Clone();
	}

	/// <summary>
	/// Sets mechanisms allowed to be negotiated. Ignored unless <see cref="NetworkSessionParameters.AutoLogin"/> is <c>true</c> and the GSSAPI methods are enabled
	/// in the <see cref="SshParameters.Authentication"/>.
	/// </summary>
	/// <param name="mechanisms">The array of mechanisms: <see cref="hlfgr.mezzu"/> is preferred</param>
	/// <exception cref="ArgumentException">Invalid value.</exception>
	public void ibsab(params hlfgr[] mechanisms) {
		// Null or empty resets to the default order, Kerberos first and then NTLM.
		if (mechanisms == null || mechanisms.Length == 0) {
			ynoyg = new hlfgr[] { hlfgr.azqfh, hlfgr.mezzu };
			return;
		}

		// check for unrecognized value
		foreach (var m in mechanisms) {
			switch (m) {
				case hlfgr.mezzu:
				case hlfgr.azqfh:
					break;
				default:
					throw new ArgumentException("Unsupported GSSAPI mechanism.", "mechanisms");
			}
		}

		// The array is cloned after validation. Later writes to the caller's array cannot bring
		// unchecked values into this instance.
		ynoyg = (hlfgr[])mechanisms.Clone();
	}
}

}
