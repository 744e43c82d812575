/*
 * Holds a settings object with defaults, range- and type-checked setters, a clone method and a
 * string-keyed path for reading and writing eight internal options. It also holds two small data
 * carriers and a wrapper that forwards file-system calls. rjegy's constructor assigns most
 * defaults through its own properties, so every default must pass the same checks as a caller's
 * value. Once zhqxk returns a clone, that clone refuses any replacement of its TLS, SSH and DH
 * cache objects. yirdh and dvccy carry a client together with an IPv4 endpoint, or with a command,
 * its parameters and a status. cqmtj passes every call except iokcd to an inner vprgy through a
 * caller-supplied invoker delegate.
 */
namespace tvxml {
	using System;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading.Tasks;
	using Rebex.Net;

	public class rjegy:xdaoc {
		private sswwp sshParameters;
		private smklo dhParametersCache;
		private Encoding ftpControlChannelEncoding;
		private Encoding serverIdentificationEncoding;
		private Encoding ferpControlChannelEncoding;
		private ssfwl ftpDataChannelMode;
		private ssfwl ferpDataChannelMode;
		private aqesf tlsParameters;
		private IPAddress ipv4Address;
		/// <summary>
		/// A null value here makes jtvsb fall back to lvfem, so null and 0 are not the same.
		/// </summary>
		private int? optionalTimeout;
		private int timeout;
		/// <summary>
		/// Set only in zhqxk, on the copy it returns. It makes the hijxm, mncgi and ullhe setters
		/// throw.
		/// </summary>
		private bool isClone;
		private bool followSymlinks;
		private FileShare readSharing;
		private FileShare writeSharing;
		private string textOptionA;
		private string textOptionB;
		private bool flagA;
		private string textOptionC;
		private string textOptionD;
		private string textOptionE;
		private string textOptionF;
		private bool ferpEnableDeflateCompression;
		private bool flagB;
		private bool flagC;
		private bool flagD;
		private bool flagE;
		private int channelWindowSetting;
		private int limitSetting;
		private int sftpChannelBufferSize;
		/// <summary>
		/// The key constants are matched by name in idckc and qsrpx. Any other name goes to the
		/// base class.
		/// </summary>
		private const string FtpSoftwareNameKey = "FtpSoftwareName";
		private string ftpSoftwareName;
		private const string FtpSoftwareVersionKey = "FtpSoftwareVersion";
		private string ftpSoftwareVersion;
		private const string SftpChannelBufferSizeKey = "SftpChannelBufferSize";
		private bool allowAuthenticationWithAnyKey;
		private const string AllowAuthenticationWithAnyKeyKey = "AllowAuthenticationWithAnyKey";
		private fqkvi fileSystemErrorLogLevel;
		private const string FileSystemErrorLogLevelKey = "FileSystemErrorLogLevel";
		private int sftpReadPermissions;
		private int sftpWritePermissions;
		private int sftpDirectoryPermissions;
		private const string SftpReadPermissionsKey = "SftpReadPermissions";
		private const string SftpWritePermissionsKey = "SftpWritePermissions";
		private const string SftpDirectoryPermissionsKey = "SftpDirectoryPermissions";
		private bool sftpEnableEncryptionAlgorithmNegotiation;
		private bool flagF;
		private bool flagG;
		private bool flagH;
		private xdmvd extraOption;
		private bool enableTimeoutWithoutPing;
		private bool enableKeepAlive;
		private bool useDoubleTimeoutWithoutPing;
		private bool useAsyncSocketMethods;
		private bool embeddedCrlfCompatibility;
		private string textOptionG;
		private Func<yirdh, Task> clientConnectedHandler;
		private Func<dvccy, Task> commandHandler;
		private string textOptionH;
		internal readonly TimeSpan bdmup = TimeSpan.FromSeconds(20);
		internal readonly TimeSpan pmjjp = TimeSpan.FromSeconds(15);
		internal readonly TimeSpan yfabx = TimeSpan.FromSeconds(10);
		internal readonly TimeSpan lpthi = TimeSpan.FromSeconds(15);
		internal readonly TimeSpan dfhaa = TimeSpan.FromSeconds(10);

		/// <summary>
		/// Most defaults are assigned through the properties rather than the fields, so each one
		/// passes through its setter's checks. A default that fell outside a setter's range would
		/// make construction throw.
		/// </summary>
		internal rjegy() {
			this.sshParameters = new sswwp();
			this.dhParametersCache = new smklo();
			this.fexlb = true;
			this.basow = FileShare.Read | FileShare.Delete;
			this.mvvgk = FileShare.Write;
			// UTF-8 must satisfy ValidateEncoding for the gqpjh and rkvmm assignments. tecgm only
			// rejects null.
			this.gqpjh = Encoding.UTF8;
			this.tecgm = Encoding.UTF8;
			this.rkvmm = Encoding.UTF8;
			// fmitu must have an underlying value from 0 to 2, or ValidateDataChannelMode throws
			// here.
			this.oaccv = ssfwl.fmitu;
			this.sqyrr = ssfwl.fmitu;
			this.wkqeg = true;
			// 30 goes through hjoep with minimum 10 and is accepted.
			this.xcqiy = 30;
			this.crnzt = true;
			this.turac = true;
			this.gfacl = true;
			this.xwawy = true;
			this.hdyph = true;
			var tls = new aqesf();
			tls.ozrme = TlsConnectionEnd.Server;
			tls.umrgt = oktxg.Tls12 | oktxg.Tls13;
			// The |= keeps whatever flags aqesf already had and adds the TLS 1.2 cipher flag.
			tls.gtcib |= sxtyl.EnableTls12Cipher;
			this.tlsParameters = tls;
			this.sxsuu = true;
			// These four are written straight to the fields, so their setter checks are skipped.
			// Each value still lies inside its setter's range: 5 is in 3..5, 524288 is in
			// 131072..67108864, and each permission value is in 0..511.
			this.channelWindowSetting = 5;
			this.sftpChannelBufferSize = 524288;
			this.sftpReadPermissions = 256;
			this.sftpWritePermissions = 128;
			this.sftpDirectoryPermissions = 320;
			this.vyfxa = fqkvi.Verbose;
		}

		public bool fexlb
		{
			get {
				return this.followSymlinks;
			}
			set {
				this.followSymlinks = value;
			}
		}

		public FileShare basow
		{
			get {
				return this.readSharing;
			}
			set {
				this.readSharing = value;
			}
		}

		public FileShare mvvgk
		{
			get {
				return this.writeSharing;
			}
			set {
				this.writeSharing = value;
			}
		}

		public string yvngn
		{
			get {
				return this.textOptionA;
			}
			set {
				this.textOptionA = value;
			}
		}

		public string oaann
		{
			get {
				return this.textOptionB;
			}
			set {
				this.textOptionB = value;
			}
		}

		public bool ctgim
		{
			get {
				return this.flagA;
			}
			set {
				this.flagA = value;
			}
		}

		public string dyiud
		{
			get {
				return this.textOptionC;
			}
			set {
				this.textOptionC = value;
			}
		}

		public string xoazv
		{
			get {
				return this.textOptionD;
			}
			set {
				this.textOptionD = value;
			}
		}

		public string atnba
		{
			get {
				return this.textOptionE;
			}
			set {
				this.textOptionE = value;
			}
		}

		public string uzkvn
		{
			get {
				return this.textOptionF;
			}
			set {
				this.textOptionF = value;
			}
		}

		public bool sxsuu
		{
			get {
				return this.ferpEnableDeflateCompression;
			}
			set {
				this.ferpEnableDeflateCompression = value;
			}
		}

		public bool nzzzl
		{
			get {
				return this.flagB;
			}
			set {
				this.flagB = value;
			}
		}

		public bool rsblj
		{
			get {
				return this.flagC;
			}
			set {
				this.flagC = value;
			}
		}

		public bool cfqae
		{
			get {
				return this.flagD;
			}
			set {
				this.flagD = value;
			}
		}

		public bool liyhd
		{
			get {
				return this.flagE;
			}
			set {
				this.flagE = value;
			}
		}

		public int qskgi
		{
			get {
				return this.channelWindowSetting;
			}
			set {
				// Only 3, 4 or 5 is accepted. For example, 2 or 6 throws through wpcsg.noraa.
				if (value < 3 || value > 5) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.channelWindowSetting = value;
			}
		}

		public int fkrqg
		{
			get {
				return this.limitSetting;
			}
			set {
				// The constructor never sets limitSetting, so it starts at 0. -1 is the lowest
				// value allowed.
				if (value < -1) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.limitSetting = value;
			}
		}

		internal int nwkmw
		{
			get {
				return this.sftpChannelBufferSize;
			}
			set {
				if (value < 131072 || value > 67108864) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.sftpChannelBufferSize = value;
			}
		}

		internal string gdswg
		{
			get {
				return this.ftpSoftwareName;
			}
			set {
				this.ftpSoftwareName = value;
			}
		}

		internal string cqdii
		{
			get {
				return this.ftpSoftwareVersion;
			}
			set {
				this.ftpSoftwareVersion = value;
			}
		}

		internal bool qtyle
		{
			get {
				return this.allowAuthenticationWithAnyKey;
			}
			set {
				this.allowAuthenticationWithAnyKey = value;
			}
		}

		internal fqkvi vyfxa
		{
			get {
				return this.fileSystemErrorLogLevel;
			}
			set {
				this.fileSystemErrorLogLevel = value;
			}
		}

		internal int itksf
		{
			get {
				return this.sftpReadPermissions;
			}
			set {
				// The range 0 to 511 is inclusive, and the same bound applies to trhaj and mknpz.
				if (value < 0 || value > 511) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.sftpReadPermissions = value;
			}
		}

		internal int trhaj
		{
			get {
				return this.sftpWritePermissions;
			}
			set {
				if (value < 0 || value > 511) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.sftpWritePermissions = value;
			}
		}

		internal int mknpz
		{
			get {
				return this.sftpDirectoryPermissions;
			}
			set {
				if (value < 0 || value > 511) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.sftpDirectoryPermissions = value;
			}
		}

		/// <summary>
		/// This is shared by gqpjh and rkvmm. It rejects null, then any encoding that neither
		/// hnxfo.ajvee nor hnxfo.zicsz accepts.
		/// </summary>
		private static Encoding ValidateEncoding(Encoding value)
		{
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			if (!hnxfo.ajvee(value) && !hnxfo.zicsz(value)) {
				throw new NotSupportedException("Specified charset is not supported.");
			}
			return value;
		}

		private static ssfwl ValidateDataChannelMode(ssfwl value)
		{
			// The check uses the enum's underlying integer, so an undefined value cast from 0 to 2
			// still passes, while 3 or -1 throws.
			int mode = (int)value;
			if (mode >= 0 && mode <= 2) {
				return value;
			}
			throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
		}

		public Encoding gqpjh
		{
			get {
				return this.ftpControlChannelEncoding;
			}
			set {
				this.ftpControlChannelEncoding = ValidateEncoding(value);
			}
		}

		public Encoding tecgm
		{
			get {
				return this.serverIdentificationEncoding;
			}
			set {
				// Unlike the two control-channel encodings, any non-null encoding is accepted
				// here.
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				this.serverIdentificationEncoding = value;
			}
		}

		public Encoding rkvmm
		{
			get {
				return this.ferpControlChannelEncoding;
			}
			set {
				this.ferpControlChannelEncoding = ValidateEncoding(value);
			}
		}

		public ssfwl oaccv
		{
			get {
				return this.ftpDataChannelMode;
			}
			set {
				this.ftpDataChannelMode = ValidateDataChannelMode(value);
			}
		}

		public ssfwl sqyrr
		{
			get {
				return this.ferpDataChannelMode;
			}
			set {
				this.ferpDataChannelMode = ValidateDataChannelMode(value);
			}
		}

		internal bool wkqeg
		{
			get {
				return this.sftpEnableEncryptionAlgorithmNegotiation;
			}
			set {
				this.sftpEnableEncryptionAlgorithmNegotiation = value;
			}
		}

		public bool hkftk
		{
			get {
				return this.flagF;
			}
			set {
				this.flagF = value;
			}
		}

		internal bool nklvs
		{
			get {
				return this.flagG;
			}
			set {
				this.flagG = value;
			}
		}

		internal bool bdfbm
		{
			get {
				return this.flagH;
			}
			set {
				this.flagH = value;
			}
		}

		/// <summary>
		/// Converts seconds to the larger unit by multiplying by 1000. When gfujq is null, lvfem
		/// supplies the value: gfujq = 45 gives 45000, and gfujq = null with lvfem = 60 gives
		/// 60000.
		/// </summary>
		internal long jtvsb
		{
			get {
				return this.gfujq.GetValueOrDefault(this.lvfem) * 1000;
			}
		}

		public int? gfujq
		{
			get {
				return this.optionalTimeout;
			}
			set {
				// The public setter uses minimum 30. Internal callers of wkiex may pass a lower
				// minimum.
				this.wkiex(value, 30);
			}
		}

		internal void wkiex(int? value, int minimum = 0)
		{
			// Null, 0 and -1 are always accepted, whatever the minimum. With minimum 30, a value
			// of 20 throws, while 30, 0 and -1 are stored.
			if (value.HasValue && value.Value < minimum && value.Value != 0 && value.Value != -1) {
				throw wpcsg.noraa("value", value, "Invalid value.");
			}
			this.optionalTimeout = value;
		}

		internal long gdwjr
		{
			get {
				return this.timeout * 1000;
			}
		}

		public int xcqiy
		{
			get {
				return this.timeout;
			}
			set {
				// With minimum 10, 5 throws, but 0, -1 and 10 are stored. gdwjr returns the stored
				// value times 1000.
				this.hjoep(value, 10);
			}
		}

		internal void hjoep(int value, int minimum = 0)
		{
			if (value < minimum && value != 0 && value != -1) {
				throw wpcsg.noraa("value", value, "Invalid value.");
			}
			this.timeout = value;
		}

		public xdmvd iulbe
		{
			get {
				return this.extraOption;
			}
			set {
				this.extraOption = value;
			}
		}

		internal bool turac
		{
			get {
				return this.enableTimeoutWithoutPing;
			}
			set {
				this.enableTimeoutWithoutPing = value;
			}
		}

		internal bool crnzt
		{
			get {
				return this.enableKeepAlive;
			}
			set {
				this.enableKeepAlive = value;
			}
		}

		public bool gfacl
		{
			get {
				return this.useDoubleTimeoutWithoutPing;
			}
			set {
				this.useDoubleTimeoutWithoutPing = value;
			}
		}

		internal bool xwawy
		{
			get {
				return this.useAsyncSocketMethods;
			}
			set {
				this.useAsyncSocketMethods = value;
			}
		}

		public IPAddress swxsz
		{
			get {
				return this.ipv4Address;
			}
			set {
				// Null is allowed. Any non-null address must be InterNetwork, so an IPv6 address
				// throws.
				if (value != null && value.AddressFamily != AddressFamily.InterNetwork) {
					throw new ArgumentException("IPv4 address is required.");
				}
				this.ipv4Address = value;
			}
		}

		public bool hdyph
		{
			get {
				return this.embeddedCrlfCompatibility;
			}
			set {
				this.embeddedCrlfCompatibility = value;
			}
		}

		public string qfptc
		{
			get {
				return this.textOptionG;
			}
			set {
				this.textOptionG = value;
			}
		}

		public Func<yirdh, Task> ipxna
		{
			get {
				return this.clientConnectedHandler;
			}
			set {
				this.clientConnectedHandler = value;
			}
		}

		public Func<dvccy, Task> epwpp
		{
			get {
				return this.commandHandler;
			}
			set {
				this.commandHandler = value;
			}
		}

		/// <summary>
		/// MemberwiseClone copies field values, so encodings, delegates, the IP address and
		/// dhParametersCache stay shared with the original. Only the SSH and TLS objects can be
		/// given their own copies.
		/// </summary>
		internal rjegy zhqxk(bool cloneSsh = true, bool cloneTls = true)
		{
			rjegy clone = (rjegy)this.MemberwiseClone();
			clone.isClone = true;
			// When cloneSsh is false, the clone and the original share one sswwp instance. The
			// clone also cannot replace it, because isClone is already true.
			if (cloneSsh) {
				clone.sshParameters = this.sshParameters.xdyny();
			}
			// The same applies to cloneTls. When it is false, the aqesf instance stays shared.
			if (cloneTls) {
				clone.tlsParameters = this.tlsParameters.qlfdd();
			}
			return clone;
		}

		public aqesf hijxm
		{
			get {
				return this.tlsParameters;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				// A clone can still read the TLS object through the getter, but it cannot swap in
				// a new one.
				if (this.isClone) {
					throw new InvalidOperationException("Cannot set TLS parameters on a cloned instance.");
				}
				this.tlsParameters = value;
			}
		}

		public sswwp mncgi
		{
			get {
				return this.sshParameters;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				if (this.isClone) {
					throw new InvalidOperationException("Cannot set SSH parameters on a cloned instance.");
				}
				this.sshParameters = value;
			}
		}

		public string xopqj
		{
			get {
				return this.textOptionH;
			}
			set {
				this.textOptionH = value;
			}
		}

		public smklo ullhe
		{
			get {
				return this.dhParametersCache;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				if (this.isClone) {
					throw new InvalidOperationException("Cannot set DH parameters cache on a cloned instance.");
				}
				this.dhParametersCache = value;
			}
		}

		/// <summary>
		/// Returns the current value of the matching property, boxed. Ints come back as int, which
		/// lets qsrpx take the same object back.
		/// </summary>
		internal override object idckc(string name)
		{
			switch (name) {
				case SftpChannelBufferSizeKey: {
					return this.nwkmw;
				}
				case SftpReadPermissionsKey: {
					return this.itksf;
				}
				case SftpWritePermissionsKey: {
					return this.trhaj;
				}
				case SftpDirectoryPermissionsKey: {
					return this.mknpz;
				}
				case AllowAuthenticationWithAnyKeyKey: {
					return this.qtyle;
				}
				case FileSystemErrorLogLevelKey: {
					return this.vyfxa;
				}
				case FtpSoftwareNameKey: {
					return this.gdswg;
				}
				case FtpSoftwareVersionKey: {
					return this.cqdii;
				}
			}
			return base.idckc(name);
		}

		/// <summary>
		/// Each write goes through the property setter, so range checks still apply after
		/// conversion. For example, SftpReadPermissions with 600 passes ToInt32 and then throws in
		/// itksf.
		/// </summary>
		internal override void qsrpx(string name, object value)
		{
			switch (name) {
				case SftpChannelBufferSizeKey: {
					this.nwkmw = rjegy.ToInt32(value);
					return;
				}
				case SftpReadPermissionsKey: {
					this.itksf = rjegy.ToInt32(value);
					return;
				}
				case SftpWritePermissionsKey: {
					this.trhaj = rjegy.ToInt32(value);
					return;
				}
				case SftpDirectoryPermissionsKey: {
					this.mknpz = rjegy.ToInt32(value);
					return;
				}
				case AllowAuthenticationWithAnyKeyKey: {
					// Any value that is not a bool, including null, turns this option off.
					this.qtyle = (value is bool && (bool)value);
					return;
				}
				case FileSystemErrorLogLevelKey: {
					// Any value that is not an fqkvi, including null, resets the level to the
					// constructor default, Verbose.
					this.vyfxa = ((value is fqkvi) ? ((fqkvi)value) : fqkvi.Verbose);
					return;
				}
				case FtpSoftwareNameKey: {
					// A non-string value becomes null here and does not throw.
					this.gdswg = (value as string);
					return;
				}
				case FtpSoftwareVersionKey: {
					this.cqdii = (value as string);
					return;
				}
			}
			base.qsrpx(name, value);
		}

		/// <summary>
		/// Only a boxed int is accepted. A long, a short or a numeric string throws
		/// ArgumentException, not a conversion error.
		/// </summary>
		private static int ToInt32(object value)
		{
			if (!(value is int)) {
				throw new ArgumentException("Invalid argument.");
			}
			return (int)value;
		}
	}
	/// <summary>
	/// Pairs a client with an optional remote endpoint that must be IPv4 when present.
	/// </summary>
	public class yirdh {
		private IPEndPoint remoteEndPoint;
		private aeljp client;

		public aeljp vfsjs
		{
			get {
				return this.client;
			}
			private set {
				this.client = value;
			}
		}

		public IPEndPoint cesgu
		{
			get {
				return this.remoteEndPoint;
			}
			set {
				// Null is allowed. The constructor assigns through this setter, so a non-IPv4
				// endpoint fails at construction as well.
				if (value != null && value.AddressFamily != AddressFamily.InterNetwork) {
					throw new ArgumentException("IPv4 address is required.", "value");
				}
				this.remoteEndPoint = value;
			}
		}

		internal yirdh(aeljp client, IPEndPoint remoteEndPoint) {
			this.vfsjs = client;
			this.cesgu = remoteEndPoint;
		}
	}
	/// <summary>
	/// The client, command and parameters are fixed by the constructor, because their setters are
	/// private. Only the status code and message can be changed afterwards.
	/// </summary>
	public class dvccy {
		private int statusCode;
		private aeljp client;
		private string command;
		private string parameters;
		private string statusMessage;

		public aeljp dscnk
		{
			get {
				return this.client;
			}
			private set {
				this.client = value;
			}
		}

		public string gqnig
		{
			get {
				return this.command;
			}
			private set {
				this.command = value;
			}
		}

		public string fixsk
		{
			get {
				return this.parameters;
			}
			private set {
				this.parameters = value;
			}
		}

		public int jsfma
		{
			get {
				return this.statusCode;
			}
			set {
				// 0 is accepted, and otherwise only 200 through 599. For example, 199 and 600
				// throw, while 200 and 599 pass.
				if (value != 0 && (value < 200 || value > 599)) {
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				this.statusCode = value;
			}
		}

		public string wgqvh
		{
			get {
				return this.statusMessage;
			}
			set {
				this.statusMessage = value;
			}
		}

		internal dvccy(aeljp client, string command, string parameters) {
			this.dscnk = client;
			this.gqnig = command;
			this.fixsk = parameters;
		}
	}
	/// <summary>
	/// Each vprgy or sxckx call is wrapped in a Func&lt;object&gt; and handed to the invoker. The
	/// invoker decides how and where the inner call runs, and its return value is cast back to the
	/// expected type.
	/// </summary>
	internal class cqmtj:sxckx, vprgy {
		private readonly vprgy inner;
		private readonly Func<Func<object>, object> invoker;

		public cqmtj(vprgy inner, Func<Func<object>, object> invoker) {
			this.inner = inner;
			this.invoker = invoker;
		}

		/// <summary>
		/// The listing result from the inner call is not returned as it is. It is passed, together
		/// with the same invoker, to ukwuh.
		/// </summary>
		getel vprgy.eorlo(string path, string pattern)
		{
			return new ukwuh((getel)this.invoker(() =>
			{
				return this.inner.eorlo(path, pattern);
			}), this.invoker);
		}

		ywroz vprgy.zcolk(string path, sxsgi mode, bcifc access)
		{
			return (ywroz)this.invoker(() =>
			{
				return this.inner.zcolk(path, mode, access);
			});
		}

		/// <summary>
		/// Opening through inner.zcolk and converting with emnya.kozpe both happen inside one
		/// invoker call.
		/// </summary>
		kypgb sxckx.wppzz(string path, sxsgi mode, bcifc access)
		{
			return (kypgb)this.invoker(() =>
			{
				return emnya.kozpe(this.inner.zcolk(path, mode, access));
			});
		}

		void vprgy.icdin(string path)
		{
			// Calls with no result return null so they fit the Func<object> shape. The invoker's
			// return value is then discarded.
			this.invoker(() =>
			{
				this.inner.icdin(path);
				return null;
			});
		}

		void vprgy.gexpo(string path)
		{
			this.invoker(() =>
			{
				this.inner.gexpo(path);
				return null;
			});
		}

		void vprgy.xdzvp(string path)
		{
			this.invoker(() =>
			{
				this.inner.xdzvp(path);
				return null;
			});
		}

		haujl vprgy.emazl(string path)
		{
			return (haujl)this.invoker(() =>
			{
				return this.inner.emazl(path);
			});
		}

		void vprgy.yxxgw(string path, haujl info)
		{
			this.invoker(() =>
			{
				this.inner.yxxgw(path, info);
				return null;
			});
		}

		void vprgy.duooq(string sourcePath, string targetPath)
		{
			this.invoker(() =>
			{
				this.inner.duooq(sourcePath, targetPath);
				return null;
			});
		}

		void vprgy.mnfbc(string sourcePath, string targetPath)
		{
			this.invoker(() =>
			{
				this.inner.mnfbc(sourcePath, targetPath);
				return null;
			});
		}

		/// <summary>
		/// This is the only member that calls the inner object directly, without going through the
		/// invoker.
		/// </summary>
		gacvg vprgy.iokcd()
		{
			return this.inner.iokcd();
		}
	}
}
