/*
 * Records which SSH algorithms a connection ended up with and maps SSH algorithm names onto
 * library enums; it also holds several event-argument classes and an exception type. The internal
 * oinso constructor copies MAC and cipher details for each direction from the negotiated objects,
 * while the static lookups turn wire names into enum values together with hash, group and key-size
 * parameters. Several event-argument classes also carry a handler's decision back to the caller,
 * through accept flags or by accepting or rejecting a channel. ocdpg keeps its error type, remote
 * flag and code in the exception Data dictionary, so its properties can read them back from any
 * instance, including one copied from a template.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using System;
using System.Globalization;
using System.Text;

namespace ubalp
{
	/// <summary>
	/// Params of SSH2 connection determined by key exchange process.
	/// </summary>
	public class oinso
	{
		/// <summary>
		/// Each direction keeps the enum value, its name string and, for ciphers, options fetched
		/// once from the negotiated object in the constructor.
		/// </summary>
		private SshMacAlgorithm clientMac;
		private string clientMacName;
		private SshMacAlgorithm serverMac;
		private string serverMacName;
		private SshEncryptionAlgorithm clientCipher;
		private sgnew clientCipherOptions;
		private string clientCipherName;
		private SshEncryptionAlgorithm serverCipher;
		private sgnew serverCipherOptions;
		private string serverCipherName;
		private bool certKeysDsa;
		private bool certKeysEcdsa;
		private bool certKeysEd25519;
		private SshKeyExchangeAlgorithm keyExchange;
		private string keyExchangeName;
		private SshHostKeyAlgorithm hostKey;
		private string hostKeyName;
		/// <summary>
		/// Not passed in but derived from the host key name through kbjuq.rbumi;
		/// signatureHashAlgorithm converts it again on every read.
		/// </summary>
		private HashingAlgorithmId hashAlgorithm;

		#region Properties

		public SshMacAlgorithm clientToServerMac
		{
			get { return clientMac; }
		}
		public string clientToServerMacAlgorithmName
		{
			get { return clientMacName; }
		}
		public SshEncryptionAlgorithm clientToServerCipher
		{
			get { return clientCipher; }
		}
		public sgnew clientToServerCipherOptions
		{
			get { return clientCipherOptions; }
		}
		public string clientToServerCipherAlgorithmName
		{
			get { return clientCipherName; }
		}
		public SshMacAlgorithm serverToClientMac
		{
			get { return serverMac; }
		}
		public string serverToClientMacAlgorithmName
		{
			get { return serverMacName; }
		}
		public SshEncryptionAlgorithm serverToClientCipher
		{
			get { return serverCipher; }
		}
		public sgnew serverToClientCipherOptions
		{
			get { return serverCipherOptions; }
		}
		public string serverToClientCipherAlgorithmName
		{
			get { return serverCipherName; }
		}
		public SshKeyExchangeAlgorithm keyExchangeAlgorithm
		{
			get { return keyExchange; }
		}
		public string keyExchangeAlgorithmName
		{
			get { return keyExchangeName; }
		}
		public SshHostKeyAlgorithm hostKeyAlgorithm
		{
			get { return hostKey; }
		}
		public string hostKeyAlgorithmName
		{
			get { return hostKeyName; }
		}
		public SignatureHashAlgorithm signatureHashAlgorithm
		{
			get { return zavld.bomat(hashAlgorithm); }
		}
		public bool allowCertKeysDSA
		{
			get { return certKeysDsa; }
		}

		public bool allowCertKeysECDSA
		{
			get { return certKeysEcdsa; }
		}
		public bool allowCertKeysED25519
		{
			get { return certKeysEd25519; }
		}

		#endregion

		/// <summary>
		/// Builds a single tab-separated line. The MAC part appears only when at least one
		/// direction has a MAC, and it falls back to that direction's cipher name when the MAC name
		/// is null. The certificate part appears only when DSA or ECDSA certificate keys are
		/// allowed.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("KEY EXCHANGE ALGORITHM: " + keyExchangeName);
			sb.Append("\t\tSECRET DATA: " + hostKeyName);
			sb.Append("\t\tSECRET DATA: ");
			sb.Append(clientCipherName);
			sb.Append("\tINTEGRITY:" + serverCipherName);
			if (clientMac != SshMacAlgorithm.None || serverMac != SshMacAlgorithm.None)
			{
				sb.Append("\t\tSECRET DATA: ");
				sb.Append(clientMacName ?? clientCipherName);
				sb.Append("\tINTEGRITY:" + (serverMacName ?? serverCipherName));
			}
			if (certKeysDsa || certKeysEcdsa)
			{
				sb.Append("\t\tSECRET DATA: ");
				sb.Append(certKeysDsa ? "YES" : "NO");
				sb.Append("\tINTEGRITY:");
				sb.Append(certKeysEcdsa ? "YES" : "NO");
			}

			return sb.ToString();
		}

		/// <summary>
		/// group holds the fixed group number for fixed-group methods, 0 for group-exchange methods
		/// and unknown names, and -1 for curve methods, which are the only ones that set keySize
		/// and curveName. Unknown names return None with a default hash, so callers should check
		/// for None before using the out values.
		/// </summary>
		internal static SshKeyExchangeAlgorithm getKeyExchangeAlgorithm(string name, out HashingAlgorithmId hashId, out int group, out int keySize, out string curveName)
		{
			switch (name)
			{
				// The SSH name group1 denotes Oakley group 2, hence group = 2 rather than 1.
				case "diffie-hellman-group1-sha1":
					hashId = HashingAlgorithmId.SHA1;
					group = 2;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
				case "diffie-hellman-group14-sha1":
					hashId = HashingAlgorithmId.SHA1;
					group = 14;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
				// group14-sha256 and the group15 to group18 SHA-512 methods map to shared enum
				// values, so only the group out value tells those methods apart.
				case "diffie-hellman-group14-sha256":
					hashId = HashingAlgorithmId.SHA256;
					group = 14;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
				case "diffie-hellman-group15-sha512":
					hashId = HashingAlgorithmId.SHA512;
					group = 15;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
				case "diffie-hellman-group16-sha512":
					hashId = HashingAlgorithmId.SHA512;
					group = 16;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
				case "diffie-hellman-group17-sha512":
					hashId = HashingAlgorithmId.SHA512;
					group = 17;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
				case "diffie-hellman-group18-sha512":
					hashId = HashingAlgorithmId.SHA512;
					group = 18;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
				case "diffie-hellman-group-exchange-sha1":
					hashId = HashingAlgorithmId.SHA1;
					group = 0;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
				case "diffie-hellman-group-exchange-sha256":
					hashId = HashingAlgorithmId.SHA256;
					group = 0;
					keySize = 0;
					curveName = null;
					return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
				case "ecdh-sha2-nistp256":
					hashId = HashingAlgorithmId.SHA256;
					group = -1;
					keySize = 256;
					curveName = "nistp256";
					return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
				case "ecdh-sha2-nistp384":
					hashId = HashingAlgorithmId.SHA384;
					group = -1;
					keySize = 384;
					curveName = "nistp384";
					return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
				case "ecdh-sha2-nistp521":
					hashId = HashingAlgorithmId.SHA512;
					group = -1;
					keySize = 521;
					curveName = "nistp521";
					return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
				case "ecdh-sha2-1.3.132.0.31":
					hashId = HashingAlgorithmId.SHA256;
					group = -1;
					keySize = 256;
					curveName = "secp256k1";
					return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
				// The standard name and its libssh.org alias give an identical result.
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
					hashId = HashingAlgorithmId.SHA256;
					group = -1;
					keySize = 256;
					curveName = "curve25519";
					return SshKeyExchangeAlgorithm.Curve25519;
				default:
					group = 0;
					keySize = 0;
					hashId = default(HashingAlgorithmId);
					curveName = null;
					return SshKeyExchangeAlgorithm.None;
			}
		}

		/// <summary>
		/// Several wire names collapse onto one enum value, so the name stored beside the enum is
		/// needed to know the exact variant; any name not listed gives None.
		/// </summary>
		internal static SshHostKeyAlgorithm getHostKeyAlgorithm(string name)
		{
			switch (name)
			{
				case "ssh-rsa":
				case "rsa-sha2-256":
				case "rsa-sha2-512":
				case "x509v3-ecdsa-sha2-nistp":
					return SshHostKeyAlgorithm.RSA;
				case "ssh-dss":
					return SshHostKeyAlgorithm.DSS;
				case "x509v3-sign-dss":
				case "x509v3-sign-rsa":
				case "x509v3-sign-rsa-sha2-256":
				case "x509v3-sign-rsa-sha2-384":
				case "x509v3-sign-rsa-sha2-512":
				case "x509v3-ecdsa-sha2-nistp-256":
					return SshHostKeyAlgorithm.Certificate;
				case "ssh-ed25519":
					return SshHostKeyAlgorithm.ED25519;
				case "ecdsa-sha2-nistp256":
					return SshHostKeyAlgorithm.ECDsaNistP256;
				case "ecdsa-sha2-nistp384":
					return SshHostKeyAlgorithm.ECDsaNistP384;
				case "ecdsa-sha2-nistp521":
					return SshHostKeyAlgorithm.ECDsaNistP521;
				case "ecdsa-sha2-1.3.132.0.31":
					return SshHostKeyAlgorithm.ECDsaSecp256k1;
				default:
					return SshHostKeyAlgorithm.None;
			}
		}

		/// <summary>
		/// Used only for Empty, which leaves every field at its default and every name null.
		/// </summary>
		private oinso()
		{
		}

		/// <summary>
		/// Either MAC argument may be null, giving MAC None and a null MAC name for that direction;
		/// the cipher arguments are read directly and must not be null. The three flags map in
		/// order to allowing DSA, ECDSA and Ed25519 certificate keys.
		/// </summary>
		internal oinso(txwlt clictomac, txwlt sertomac, hcoox clitoser, hcoox sertocli, SshKeyExchangeAlgorithm kxtype, string kxname, SshHostKeyAlgorithm htype, string hname, bool devserdec, bool deveddec, bool devu2fdec)
		{
			if (clictomac != null)
			{
				clientMac = clictomac.ggauo;
				clientMacName = clictomac.arzzw;
			}
			else
				clientMac = SshMacAlgorithm.None;

			clientCipher = clitoser.nzbtu;
			clientCipherOptions = clitoser.etfli();
			clientCipherName = clitoser.emhtc;

			if (sertomac != null)
			{
				serverMac = sertomac.ggauo;
				serverMacName = sertomac.arzzw;
			}
			else
				serverMac = SshMacAlgorithm.None;

			serverCipher = sertocli.nzbtu;
			serverCipherOptions = sertocli.etfli();
			serverCipherName = sertocli.emhtc;

			keyExchange = kxtype;
			keyExchangeName = kxname;
			hostKey = htype;
			hostKeyName = hname;
			hashAlgorithm = kbjuq.rbumi(hname);
			certKeysDsa = devserdec;
			certKeysEcdsa = deveddec;
			certKeysEd25519 = devu2fdec;
		}

		internal static readonly oinso Empty = new oinso();
	}

	/// <summary>
	/// Carries a single file path to event handlers, fixed when the arguments are built.
	/// </summary>
	public class pvxkt : EventArgs
	{
		private readonly string filePath;

		public string path
		{
			get { return filePath; }
		}

		public pvxkt(string p)
		{
			filePath = p;
		}
	}

	public class fkgyp : EventArgs
	{
		private readonly qrlap owner;
		public qrlap session
		{
			get { return owner; }
		}

		private readonly kbjuq key;
		public kbjuq hostKey
		{
			get { return key; }
		}

		private readonly string keyPath;

		internal string xpath
		{
			get { return keyPath; }
		}

		private bool accepted;
		public bool accept
		{
			get { return accepted; }
			set { accepted = value; }
		}

		/// <summary>
		/// This form sets only the session, so hostKey and xpath stay null and accept starts false.
		/// </summary>
		public fkgyp(qrlap _session)
		{
			owner = _session;
		}

		public fkgyp(kbjuq hk)
			: this(hk, null)
		{
		}

		/// <summary>
		/// The session is taken from the key's ezhla, so a key-based instance always reports the
		/// session that owns that key.
		/// </summary>
		internal fkgyp(kbjuq hk, string xp)
		{
			key = hk;
			owner = hk.ezhla;
			keyPath = xp;
		}
	}

	#region AuthenticatingEventArgs

	public class ahweq : EventArgs
	{
		private readonly string userName;
		public string username
		{
			get { return userName; }
		}

		private readonly string userPassword;

		public string password
		{
			get { return userPassword; }
		}

		/// <summary>
		/// Three states: null means undecided; the constructor starts it at false, so unset stays
		/// false until unsetAccept is called. The accept getter returns true only for an explicit
		/// true.
		/// </summary>
		private bool? acceptState;
		public bool accept
		{
			get { return acceptState == true; }
			set { acceptState = value; }
		}

		internal bool unset
		{
			get { return acceptState == null; }
		}

		public void unsetAccept()
		{
			acceptState = null;
		}

		private maino promptInstructions;
		public maino instructions
		{
			get { return promptInstructions; }
		}

		internal ahweq(string user, string pass, string[] prompts, bool[] echo)
		{
			acceptState = false;
			userName = user;
			userPassword = pass;
			// Prompts and echo flags are handed together to maino, which pairs each prompt with
			// whether its answer may be shown.
			promptInstructions = new maino(prompts, echo);
		}
	}
	#endregion

	#region DataReceivedEventArgs
	public class xwpqf : EventArgs
	{
		private readonly byte[] data;
		public byte[] Data()
		{
			return data;
		}

		public int count
		{
			get { return data.Length; }
		}

		private readonly int streamId;
		public int stream
		{
			get { return streamId; }
		}

		/// <summary>
		/// Copies cnt bytes starting at ind, so the arguments stay valid after the caller reuses
		/// its buffer; Array.Copy throws if that range runs past abData. Data() returns this copy
		/// itself, not a fresh one, so every handler sees one shared array.
		/// </summary>
		internal xwpqf(int stream, byte[] abData, int ind, int cnt)
		{
			streamId = stream;
			data = new byte[cnt];
			Array.Copy(abData, ind, data, 0, cnt);
		}
	}
	#endregion
	#region ChannelOpenedEventArgs

	public class srvio : EventArgs
	{
		private dwwsc server;

		private vxwkw remoteChannelId;

		private cciam localId;

		// indicates whether the channel is opened
		private bool? opened;

		/// <summary>
		/// Local channel id.
		/// </summary>
		public cciam localChannelId
		{
			get { return localId; }
			private set { localId = value; }
		}

		/// <summary>
		/// Null until Accept or Reject runs; only one of them may run, only once, and any later
		/// call throws.
		/// </summary>
		internal bool? accepted
		{
			get { return opened; }
			private set { opened = value; }
		}

		public lrlom Accept()
		{
			// The default buffer size 0x20000 equals 131072 bytes.
			return Accept(0x20000);
		}

		internal lrlom Accept(int bufferSize)
		{
			if (accepted != null)
				throw new InvalidOperationException("The channel was already accepted or rejected.");

			// Set before the server is called, so the arguments count as decided even if the
			// server call throws.
			accepted = true;

			return server.gnqit(remoteChannelId, bufferSize);
		}

		public void Reject()
		{
			if (accepted != null)
				throw new InvalidOperationException("The channel was already accepted or rejected.");

			accepted = false;

			// Rejection goes through the server with the remote channel id, just as acceptance
			// does.
			server.mouqy(remoteChannelId);
		}

		internal srvio(dwwsc srv, cciam lci, vxwkw rci)
		{
			server = srv;
			localChannelId = lci;
			remoteChannelId = rci;
		}
	}
	#endregion

	public partial class ocdpg : hvmjs
	{
		/// <summary>
		/// Excluded from serialization, so after deserialization formatMessage falls back to the
		/// plain Message.
		/// </summary>
		[NonSerialized]
		private string format;

		/// <summary>
		/// Like the properties below, this reads from Data and returns a default (bmifo, tsmqt or
		/// false) when the entry is missing or has another type.
		/// </summary>
		public zgvsw errorType
		{
			get
			{
				object o = Data[jshlr.eythh];
				if (o is zgvsw)
					return (zgvsw)o;
				return zgvsw.bmifo;
			}
		}
		internal jftzn gosCode
		{
			get
			{
				object o = Data[jshlr.dbfbv];
				if (o is jftzn)
					return (jftzn)o;
				return jftzn.tsmqt;
			}
		}
		internal bool isRemote
		{
			get
			{
				object o = Data[jshlr.dwdzs];
				if (o is bool)
					return (bool)o;
				return false;
			}
		}
		internal bool isError
		{
			// Counts as an error when the failure is remote or the stored code is nonzero.
			get { return (isRemote || (gosCode != 0)); }
		}

		internal string detail
		{
			get { return Data[jshlr.ebiar] as string; }
			set { Data[jshlr.ebiar] = value; }
		}

		public arrva getRemoteEventArgs()
		{
			return Data[jshlr.eylot] as arrva;
		}

		internal void setRemoteEventArgs(arrva p0)
		{
			Data[jshlr.eylot] = p0;
		}

		internal string messageFormat { get { return format; } set { format = value; } }
		/// <summary>
		/// With no format set this returns Message unchanged; otherwise it inserts Message into the
		/// format through ojmla.snbmr.
		/// </summary>
		internal string formatMessage()
		{
			string a = format;
			if (a == null)
				return Message;
			return ojmla.snbmr(a, Message);
		}

		/// <summary>
		/// Picks a text for each code listed here and otherwise builds an "Unknown error" text with
		/// the code's number, then combines Remote or Local, that text and p0 into the final
		/// message. zmydb, tsmqt and thgqu are not listed here, so they take the numeric fallback,
		/// unlike in gosString.
		/// </summary>
		private static string buildMessage(jftzn gos, bool er, string p0)
		{

			string gosCodeSens;
			switch (gos)
			{
				case jftzn.klncw:
					gosCodeSens = gosTimeOut;
					break;
				case jftzn.ymqxj:
					gosCodeSens = gosInvalidProtocol;
					break;
				case jftzn.iujfp:
					gosCodeSens = gosNameNotFound;
					break;
				case jftzn.pomat:
					gosCodeSens = gosAccessError;
					break;
				case jftzn.qrzim:
					gosCodeSens = gosBadAddress;
					break;
				case jftzn.qxqyf:
					gosCodeSens = gosKeyAlreadyExperthg;
					break;
				case jftzn.herli:
					gosCodeSens = gosOCIO;
					break;
				case jftzn.hetfp:
					gosCodeSens = gosInternalSans;
					break;
				case jftzn.hprio:
					gosCodeSens = gosNotInSessionHtentedIng;
					break;
				case jftzn.yuhfx:
					gosCodeSens = gosInvalidMyStiKregystyd;
					break;
				case jftzn.onqpa:
					gosCodeSens = gosNotConnitedTreit;
					break;
				case jftzn.ewoqh:
					gosCodeSens = gosInvalidArgumenence;
					break;
				case jftzn.fpmnq:
					gosCodeSens = gosInsufficientBuffinnha;
					break;
				case jftzn.wepxp:
					gosCodeSens = gosIncorrectErrorInWrittIn;
					break;
				default:
					gosCodeSens = ojmla.snbmr("Unknown error in GOS Win32Net [{0}]", (int)gos);
					break;
			}

			return ojmla.ryytj("Exception during execution of [{0}].[{1}]{2}", er ? "Remote" : "Local", gosCodeSens, p0);
		}

		/// <summary>
		/// Only this overload builds the full message; the others use p0 as the message as it is.
		/// </summary>
		internal ocdpg(jftzn gos, bool er, string p0)
			: this(gos, er, buildMessage(gos, er, p0), null)
		{
		}

		internal ocdpg(jftzn gos, string p0)
			: this(gos, false, p0, null)
		{
		}
		internal ocdpg(jftzn gos, string p0, Exception innerException)
			: this(gos, false, p0, innerException)
		{
		}

		internal ocdpg(zgvsw err, string p0)
			: this(p0, null, err)
		{
		}

		/// <summary>
		/// Copies the template's formatted message and its classification, and makes the template
		/// the inner exception, so initialize also takes over its detail.
		/// </summary>
		internal ocdpg(ocdpg template)
			: base(template.formatMessage(), template)
		{
			initialize(template.errorType, template.isRemote, template.gosCode, template);
		}

		public ocdpg()
			: this(null, null)
		{
		}

		public ocdpg(string message)
			: this(message, null)
		{
		}

		public ocdpg(string message, Exception innerException)
			: this(message, innerException, zgvsw.bmifo)
		{
		}

		/// <summary>
		/// Maps the error type to a category (zsjqi and ibnzb share otmys; bmifo and unknown types
		/// fall to dbvnt), then stores the type, remote flag, category, the code as an invariant
		/// decimal string, and the code's text in Data. Detail is copied only when the inner
		/// exception is an ocdpg with a non-null detail.
		/// </summary>
		private void initialize(zgvsw ef, bool sr, jftzn gos, Exception ie)
		{
			webrh category;
			switch (ef)
			{
				case zgvsw.xzvkx: category = webrh.yymfq; break;
				case zgvsw.oqdkq: category = webrh.rspog; break;
				case zgvsw.zsjqi: category = webrh.otmys; break;
				case zgvsw.ibnzb: category = webrh.otmys; break;
				case zgvsw.rjxav: category = webrh.hrxuv; break;
				case zgvsw.wpdmj: category = webrh.cgjeu; break;
				case zgvsw.bwqcm: category = webrh.Other; break;

				case zgvsw.bmifo:
				default: category = webrh.dbvnt; break;
			}

			Data[jshlr.eythh] = ef;
			Data[jshlr.dwdzs] = sr;
			Data[jshlr.ydstb] = category;
			Data[jshlr.bhexg] = ((int)gos).ToString(CultureInfo.InvariantCulture);
			Data[jshlr.ierhe] = gosString(gos);

			ocdpg gexc;
			gexc = ie as ocdpg;
			if (gexc != null && gexc.detail != null)
			{
				detail = gexc.detail;
			}
		}

		/// <summary>
		/// Returns the text for each known code; any other code comes back as its number written in
		/// invariant culture, so the text never depends on the current locale.
		/// </summary>
		private static string gosString(jftzn gos)
		{
			switch (gos)
			{
				case jftzn.zmydb: return gosSuccess;
				case jftzn.tsmqt: return gosUnknown;
				case jftzn.klncw: return gosTimeOut;
				case jftzn.ymqxj: return gosInvalidProtocol;
				case jftzn.iujfp: return gosNameNotFound;
				case jftzn.thgqu: return gosNotSupported;
				case jftzn.pomat: return gosAccessError;
				case jftzn.qrzim: return gosBadAddress;
				case jftzn.qxqyf: return gosKeyAlreadyExperthg;
				case jftzn.herli: return gosOCIO;
				case jftzn.hetfp: return gosInternalSans;
				case jftzn.hprio: return gosNotInSessionHtentedIng;
				case jftzn.yuhfx: return gosInvalidMyStiKregystyd;
				case jftzn.onqpa: return gosNotConnitedTreit;
				case jftzn.ewoqh: return gosInvalidArgumenence;
				case jftzn.fpmnq: return gosInsufficientBuffinnha;
				case jftzn.wepxp: return gosIncorrectErrorInWrittIn;
				default: return ((int)gos).ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}
