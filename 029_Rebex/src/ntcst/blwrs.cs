/*
 * Holds a component's TLS settings. Most properties read and write one private TlsParameters
 * instance; acceptAllCertificates, the renegotiation mode, the validation options, the option
 * override and the cache live in separate fields. bjstd builds a per-connection copy whose
 * renegotiation bits come from fmfog and qszvt. adtho fills defaults, checks that versions and
 * suites are set, and wraps the verifier in okilp. cjdjm and kdgxn serve a string-keyed option
 * interface with four names, and subclasses supply the session cache through tgzfs.
 */
using System;
using System.Collections.Generic;

namespace ntcst {
	public abstract class blwrs : ecpmr {
		private Rebex.Net.TlsParameters parameters;
		private bool acceptAllCertificates;
		private rzjai renegotiationMode;
		private fkffs validationOptions;
		private bool validationFlag;
		private bool? optionOverride;
		private bool? preferTaskBasedCore;
		private eeera cache;
		private bool cacheEnabled;
		private Func<object, Rebex.Net.TlsParameters, System.IO.Stream, System.IO.Stream> customTransportFactory;
		private bool useDefaultDomain;
		private const string CustomTransportOptionName = "CustomSecureTransportLayerFunc";
		private const string TlsOptionsName = "TlsOptions";
		private const string PreferTaskBasedCoreName = "SslPreferTaskBasedCore";
		private const string UseDefaultDomainName = "UseDefaultDomain";

		internal abstract eeera tgzfs();

		/// <summary>
		/// Works on a clone, so the stored parameters keep their options. The three renegotiation
		/// bits are cleared first and then chosen from fmfog: tymwb with qszvt false sets only
		/// dzwfj, and tymwb with qszvt true sets none. dgfvj sets gvpkj, or uximp when qszvt is
		/// true. zwxex and any unlisted mode set both dzwfj and gvpkj. qszvt reads the stored
		/// options, not this clone.
		/// </summary>
		protected Rebex.Net.TlsParameters bjstd() {
			Rebex.Net.TlsParameters tlsParameters = this.parameters.Clone();
			wimnz options = tlsParameters.Options;
			// A null override counts as false, so srqay is added only when nvpce is explicitly
			// true.
			if (this.nvpce.GetValueOrDefault(false)) {
				options |= wimnz.srqay;
			}
			options &= ~(wimnz.dzwfj | wimnz.gvpkj | wimnz.uximp);
			switch (this.fmfog) {
			case rzjai.tymwb:
				if (!this.qszvt) {
					options |= wimnz.dzwfj;
				}
				break;
			case rzjai.dgfvj:
				if (!this.qszvt) {
					options |= wimnz.gvpkj;
				} else {
					options |= wimnz.uximp;
				}
				break;
			case rzjai.zwxex:
			default:
				options |= (wimnz.dzwfj | wimnz.gvpkj);
				break;
			}
			tlsParameters.Options = options;
			return tlsParameters;
		}

		/// <summary>
		/// Null parameters are replaced by the owner's settings through bjstd, and non-null ones
		/// are cloned, so the caller's object is never changed here. A null createError skips the
		/// version and suite checks. An empty or null CommonName takes the commonName argument. The
		/// existing verifier is wrapped in okilp, which consults the owner's settings and events
		/// before falling back to it.
		/// </summary>
		internal Rebex.Net.TlsParameters adtho(Rebex.Net.TlsParameters parameters, cqvgm owner, string commonName, Func<string, Exception> createError) {
			if (parameters == null) {
				parameters = owner.qzpkd.bjstd();
			}
			else {
				parameters = parameters.Clone();
			}
			if (createError != null) {
				if (parameters.Version == 0) {
					throw createError.Invoke("At least one of available TLS/SSL protocol versions must be specified.");
				}
				if (parameters.AllowedSuites == 0) {
					throw createError.Invoke("No TLS/SSL cipher was specified, or none of the specified ciphers is currently usable.");
				}
			}
			if (parameters.CommonName == null || parameters.CommonName.Length == 0) {
				parameters.CommonName = commonName;
			}
			parameters.CertificateVerifier = new okilp(owner, parameters.CertificateVerifier);
			// Any version mask that includes the zogtj bit turns on
			// AllowTls13ProtocolForComponents for this copy.
			if ((parameters.Version & yihfx.zogtj) != 0) {
				parameters.AllowTls13ProtocolForComponents = true;
			}
			return parameters;
		}

		public bool qhpeo {
			get {
				return this.acceptAllCertificates;
			}
			set {
				this.acceptAllCertificates = value;
			}
		}

		public yihfx tcynp {
			get {
				return this.parameters.Version;
			}
			set {
				this.parameters.Version = value;
			}
		}

		public bool wpqaf {
			get {
				return this.parameters.AllowDeprecatedVersions;
			}
			set {
				this.parameters.AllowDeprecatedVersions = value;
			}
		}

		public string kzyoo {
			get {
				return this.parameters.CommonName;
			}
			set {
				this.parameters.CommonName = value;
			}
		}

		public System.Collections.Generic.ICollection<Rebex.Net.TlsCipherSuite> rsqbu() {
			return this.parameters.GetPreferredSuites();
		}

		public void lqwjg(params Rebex.Net.TlsCipherSuite[] suites) {
			this.parameters.SetPreferredSuites(suites);
		}

		public Rebex.Net.TlsCipherSuite jvdim {
			get {
				return this.parameters.AllowedSuites;
			}
			set {
				this.parameters.AllowedSuites = value;
			}
		}

		public void firmv(params gnbmm[] suites) {
			this.parameters.SetSymmetricCipherSuites(suites);
		}

		public System.Collections.Generic.IEnumerable<gnbmm> tydfr() {
			return this.parameters.GetSymmetricCipherSuites();
		}
		
		public void rgnbe(params gitki[] groups) {
			this.parameters.SetNamedGroups(groups);
		}

		public System.Collections.Generic.IEnumerable<gitki> iikiv() {
			return this.parameters.GetNamedGroups();
		}

		public void ghwmb(params kfada[] modes) {
			this.parameters.SetPskKeyExchangeModes(modes);
		}

		public System.Collections.Generic.IEnumerable<kfada> sugpd() {
			return this.parameters.GetPskKeyExchangeModes();
		}

		public void hysda(params iftah[] schemes) {
			this.parameters.SetSignatureSchemes(schemes);
		}
		
		public System.Collections.Generic.IEnumerable<iftah> ondsk() {
			return this.parameters.GetSignatureSchemes();
		}
		
		public jafdj dnfoq {
			get {
				return this.parameters.AllowedCurves;
			}
			set {
				this.parameters.AllowedCurves = value;
			}
		}

		public bool icinv {
			get {
				return this.parameters.AllowVulnerableSuites;
			}
			set {
				this.parameters.AllowVulnerableSuites = value;
			}
		}

		/// <summary>
		/// True exactly when the oogwj bit is present in the stored options.
		/// </summary>
		public bool bqdhy {
			get {
				return (this.parameters.Options & wimnz.oogwj) != 0;
			}
			set {
				if (value) {
					this.parameters.Options |= wimnz.oogwj;
					return;
				}
				this.parameters.Options &= ~wimnz.oogwj;
			}
		}

		/// <summary>
		/// The flag is inverted: true means the dzwfj bit is clear. bjstd reads it when it picks
		/// the renegotiation bits for the tymwb and dgfvj modes.
		/// </summary>
		[Obsolete("This option is deprecated, use SslRenegotiationMode instead.", false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public bool qszvt {
			get {
				return (this.parameters.Options & wimnz.dzwfj) == 0;
			}
			set {
				if (value) {
					this.parameters.Options &= ~wimnz.dzwfj;
					return;
				}
				this.parameters.Options |= wimnz.dzwfj;
			}
		}

		public rzjai fmfog {
			get {
				return this.renegotiationMode;
			}
			set {
				this.renegotiationMode = value;
			}
		}

		/// <summary>
		/// Inverted like qszvt: true clears kyhge and false sets it.
		/// </summary>
		public bool tqqia {
			get {
				return (this.parameters.Options & wimnz.kyhge) == 0;
			}
			set {
				if (value) {
					this.parameters.Options &= ~wimnz.kyhge;
					return;
				}
				this.parameters.Options |= wimnz.kyhge;
			}
		}

		/// <summary>
		/// Inverted: true clears climu and false sets it.
		/// </summary>
		public bool cdens {
			get {
				return (this.parameters.Options & wimnz.climu) == 0;
			}
			set {
				if (value) {
					this.parameters.Options &= ~wimnz.climu;
					return;
				}
				this.parameters.Options |= wimnz.climu;
			}
		}

		public qogwz cpbkn {
			get {
				return this.parameters.CertificateVerifier;
			}
			set {
				this.parameters.CertificateVerifier = value;
			}
		}

		public kokxj zyaef {
			get {
				return this.parameters.CertificateRequestHandler;
			}
			set {
				this.parameters.CertificateRequestHandler = value;
			}
		}

		public int gbiqt {
			get {
				return this.parameters.MinimumDiffieHellmanKeySize;
			}
			set {
				this.parameters.MinimumDiffieHellmanKeySize = value;
			}
		}

		public uantb izixv {
			get {
				return this.parameters.Session;
			}
			set {
				this.parameters.Session = value;
			}
		}

		internal bool aiccy {
			get {
				return this.parameters.UseOnlyPskDhKeMode;
			}
			set {
				this.parameters.UseOnlyPskDhKeMode = value;
			}
		}

		public bool mdfll {
			get {
				return this.parameters.SendOcspStatusRequest;
			}
			set {
				this.parameters.SendOcspStatusRequest = value;
			}
		}

		internal yihfx[] sjqcl {
			get {
				return this.parameters.PreferredTlsOrderInSupportedVersionsExtension;
			}
			set {
				this.parameters.PreferredTlsOrderInSupportedVersionsExtension = value;
			}
		}

		public fkffs psvhv {
			get {
				return this.validationOptions;
			}
			set {
				this.validationOptions = value;
			}
		}

		public bool jnxch {
			get {
				return this.validationFlag;
			}
			set {
				this.validationFlag = value;
			}
		}

		/// <summary>
		/// Turning caching on creates a cache through tgzfs only when none exists. Turning it off
		/// keeps the current cache object.
		/// </summary>
		public bool bwjye {
			get {
				return this.cacheEnabled;
			}
			set {
				this.cacheEnabled = value;
				if (value && this.cache == null) {
					this.cache = this.tgzfs();
				}
			}
		}

		public bool? nvpce {
			get {
				return this.optionOverride;
			}
			set {
				this.optionOverride = value;
			}
		}

		/// <summary>
		/// Assigning null installs a fresh cache from tgzfs and disables caching. A non-null value
		/// is stored and enables it.
		/// </summary>
		internal eeera xqoor {
			get {
				return this.cache;
			}
			set {
				this.cache = (value ?? this.tgzfs());
				this.cacheEnabled = (value != null);
			}
		}

		internal bool zryxq {
			get {
				// When never assigned, this falls back to vkepd.gwfyb.
				return this.preferTaskBasedCore.GetValueOrDefault(vkepd.gwfyb);
			}
			set {
				this.preferTaskBasedCore = new bool?(value);
			}
		}

		internal Func<object, Rebex.Net.TlsParameters, System.IO.Stream, System.IO.Stream> fmfqs {
			get {
				return this.customTransportFactory;
			}
			set {
				this.customTransportFactory = value;
			}
		}

		public bool dfchi {
			get {
				return this.useDefaultDomain;
			}
			set {
				this.useDefaultDomain = value;
			}
		}

		/// <summary>
		/// The interface calls forward to virtual methods, which subclasses can override to handle
		/// more option names.
		/// </summary>
		object ecpmr.bchlm(string name) {
			return this.cjdjm(name);
		}

		void ecpmr.nbbbs(string name, object value) {
			this.kdgxn(name, value);
		}

		/// <summary>
		/// Unknown names return the wrwej.wsjha value instead of throwing.
		/// </summary>
		internal virtual object cjdjm(string name) {
			switch (name) {
			case CustomTransportOptionName:
				return this.fmfqs;
			case TlsOptionsName:
				return this.parameters.Options;
			case PreferTaskBasedCoreName:
				return this.zryxq;
			case UseDefaultDomainName:
				return this.dfchi;
			default:
				return wrwej.wsjha;
			}
		}

		/// <summary>
		/// Unknown names throw InvalidOperationException. A known name with a null or wrongly typed
		/// value falls through to ArgumentException.
		/// </summary>
		internal virtual void kdgxn(string name, object value) {
			switch (name) {
			case CustomTransportOptionName:
				// The cast runs before the null check, so a value of another type throws
				// InvalidCastException here instead.
				Func<object, Rebex.Net.TlsParameters, System.IO.Stream, System.IO.Stream> factory = (Func<object, Rebex.Net.TlsParameters, System.IO.Stream, System.IO.Stream>)value;
				if (value != null) {
					this.fmfqs = factory;
					return;
				}
				break;
			case TlsOptionsName:
				if (value is wimnz) {
					this.parameters.Options = (wimnz)value;
					return;
				}
				break;
			case PreferTaskBasedCoreName:
				if (value is bool) {
					this.zryxq = (bool)value;
					return;
				}
				break;
			case UseDefaultDomainName:
				if (value is bool) {
					this.dfchi = (bool)value;
					return;
				}
				break;
			default:
				throw new System.InvalidOperationException("Unsupported option.");
			}
			throw new System.ArgumentException("Invalid argument.", "value");
		}

		/// <summary>
		/// The cache is used only when the bcvww.pnjbe switch, the enabled flag and a non-null
		/// cache all hold.
		/// </summary>
		internal bool yjahi() {
			return bcvww.pnjbe && this.bwjye && this.xqoor != null;
		}

		/// <summary>
		/// Setting bwjye here calls the abstract tgzfs from the base constructor, so a subclass
		/// override runs before that subclass's own constructor body. The defaults are
		/// renegotiation mode tymwb and no OCSP status request.
		/// </summary>
		public blwrs() {
			this.parameters = new Rebex.Net.TlsParameters();
			this.parameters.CertificateChainMode = ecwvn.lpjre;
			this.bwjye = true;
			this.fmfog = rzjai.tymwb;
			this.mdfll = false;
		}
	}
}
