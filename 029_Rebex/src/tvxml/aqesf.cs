/*
 * Holds the settings for one TLS/SSL endpoint and turns them into the values a handshake needs.
 * Public setters validate their input and call CheckNotLocked, and znict hands out a copy made by
 * qlfdd with isLocked set, so the checked setters throw on that copy. Derived getters such as
 * itzlr, dcapq and sfkhh mask the stored protocol and cipher choices by the rzwlg.lqstx flag, the
 * same flag under which yfoqw enforces its FIPS-only-mode rules. Named groups and signature
 * schemes carry a generation number: GetCurrentSettings rebuilds them under syncRoot when
 * rzwlg.hjzxt reports a change, and the static defaults are shared across instances through
 * Interlocked swaps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security.Certificates;

namespace tvxml
{
	public class aqesf : oqzhj
	{
		/// <summary>
		/// Shared empty array; fwlwv and mglrb use it in place of a null certificate list.
		/// </summary>
		internal static readonly yzwyl[] szktf;

		/// <summary>
		/// Shared empty array that itxqk returns when no authorities were set.
		/// </summary>
		internal static readonly mgnmf[] wocni;

		/// <summary>
		/// Shared empty array used as the "no application protocols" value by uglik and hjqxm.
		/// </summary>
		internal static readonly string[] rstzm;

		internal const int vchak = -1;

		private const string PreferTaskBasedCoreOption = "TlsSocket12_PreferTaskBasedCore_Option";

		private const string AllowAsyncResultOption = "TLS13_AllowAsyncOperationResultInIO_Option";

		private const string SimpleDataFlowOption = "TLS13_UseSimpleDataFlowChannel_Option";

		private const string ClientHelloMinSizeOption = "TLS_ClientHello_Min_Size_Option";

		private const int DefaultLimit = 2;

		/// <summary>
		/// Option key for the per-instance version order read and written by snlvv and hgxep
		/// through jsokz.
		/// </summary>
		internal const string yuzkw = "TLS13_SupportedVersionExtension_TlsVersion_Order";

		private oktxg protocol = oktxg.hnfmt;

		private TlsConnectionEnd connectionEnd = TlsConnectionEnd.Client;

		private TlsCipherSuite allowedSuites = TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		private SignatureHashAlgorithm signatureHashAlgorithm = (SignatureHashAlgorithm)4;

		private TlsCipherSuite[] preferredSuites = new TlsCipherSuite[0];

		/// <summary>
		/// Set only by znict on the copy it returns; qlfdd never copies it, so a clone of a locked
		/// instance starts unlocked.
		/// </summary>
		private bool isLocked;

		private sxtyl options;

		private bool allowSsl;

		private bool allowWeakSuites;

		private samqe verifier = kdqsp.exmnj;

		private zydmp requestHandler = mqseg.kegqg;

		private int keySize = 1024;

		/// <summary>
		/// Process-wide value, settable through the TLS_ClientHello_Min_Size_Option key; each
		/// constructor copies it into bwjyd, so a change affects only instances created afterwards.
		/// </summary>
		private static int clientHelloMinSize;

		/// <summary>
		/// Keeps a suite only when it is not TLS_CHACHA20_POLY1305_SHA256 and vwshe.vcixq is true;
		/// used by sfkhh.
		/// </summary>
		private static readonly Func<StandardCipherSuite, bool> isUsableInFips;

		private static readonly Func<StandardCipherSuite, ushort> suiteToId;

		private static StandardCipherSuite[] defaultSuites;

		private static ushort[] defaultSuiteIds;

		private static uuukw[] defaultSchemes;

		/// <summary>
		/// Kept parallel to cipherSuites: entry i is the ushort value of cipherSuites[i], rebuilt
		/// whenever cipherSuites changes.
		/// </summary>
		private mepqk<ushort> cipherSuiteIds;

		private uuukw[] cipherSchemes;

		private StandardCipherSuite[] cipherSuites;

		private static ucvtt defaultPskModes;

		private ucvtt pskModes;

		private static pqarw defaultGroups;

		private pqarw namedGroups;

		private static jrcfn defaultSignatureSchemes;

		private jrcfn signatureSchemes;

		private awxhp allowedAlgorithms;

		private string serverName;

		private qyomi clientHelloHandler;

		private yzwyl[] serverCertificates;

		private znewn session;

		private string sessionId;

		private mgnmf[] authorities;

		private nqkys certificateHandler;

		private rbgev parametersProvider;

		private RSAParameters rsaParameters;

		private bool tls13Allowed;

		private oktxg[] versionOrder;

		private hcnpo tracker;

		private fslgx internalMode;

		private ohvkp mode;

		private bool pskDheOnly;

		/// <summary>
		/// Never negative; the voqgf setter clamps it.
		/// </summary>
		private int limit;

		/// <summary>
		/// Guards namedGroups and signatureSchemes, which GetCurrentSettings may replace while
		/// reading them.
		/// </summary>
		private readonly object syncRoot = new object();

		private jkcrx customProvider;

		private bool checkEnabled = true;

		private string[] applicationProtocols = rstzm;

		private bool featureEnabled = true;

		private int minClientHelloSize;

		private bool defaultAlgorithms;

		private jkcrx secondaryProvider;

		public aqesf()
		{
			// The instance starts by sharing the static default arrays; setters replace these
			// references rather than writing into them.
			cipherSuites = defaultSuites;
			cipherSuiteIds = (mepqk<ushort>)defaultSuiteIds;
			cipherSchemes = defaultSchemes;
			signatureSchemes = defaultSignatureSchemes;
			allowedAlgorithms = awxhp.taitq | awxhp.fynqi | awxhp.ilfny | awxhp.khpau;
			xeltt = true;
			bwjyd = clientHelloMinSize;
			pskModes = defaultPskModes;
			namedGroups = defaultGroups;
			// Goes through the voqgf setter, which runs CheckNotLocked; this is fine because
			// isLocked is still false here.
			voqgf = DefaultLimit;
		}

		/// <summary>
		/// Makes a copy that shares every reference-type value (arrays, handlers, certificates)
		/// with this instance; only the references are copied.
		/// </summary>
		public aqesf qlfdd()
		{
			return new aqesf
			{
				protocol = protocol,
				connectionEnd = connectionEnd,
				options = options,
				allowSsl = allowSsl,
				allowWeakSuites = allowWeakSuites,
				allowedSuites = allowedSuites,
				allowedAlgorithms = allowedAlgorithms,
				xeltt = xeltt,
				serverName = serverName,
				verifier = verifier,
				clientHelloHandler = ((clientHelloHandler == null || clientHelloHandler.GetType() == typeof(qelax)) ? null : clientHelloHandler),
				serverCertificates = serverCertificates,
				requestHandler = requestHandler,
				session = session,
				sessionId = sessionId,
				authorities = authorities,
				certificateHandler = certificateHandler,
				rsaParameters = rsaParameters,
				parametersProvider = parametersProvider,
				keySize = keySize,
				preferredSuites = preferredSuites,
				zphwe = tls13Allowed,
				signatureHashAlgorithm = signatureHashAlgorithm,
				signatureSchemes = signatureSchemes,
				tracker = tracker,
				cipherSchemes = cipherSchemes,
				cipherSuites = cipherSuites,
				cipherSuiteIds = cipherSuiteIds,
				applicationProtocols = applicationProtocols,
				internalMode = internalMode,
				mode = mode,
				pskDheOnly = pskDheOnly,
				pskModes = pskModes,
				namedGroups = namedGroups,
				voqgf = voqgf,
				featureEnabled = featureEnabled,
				checkEnabled = checkEnabled,
				customProvider = customProvider,
				nzojr = nzojr,
				versionOrder = versionOrder,
				bwjyd = bwjyd
			};
		}

		/// <summary>
		/// The copy is locked; its CheckNotLocked-guarded setters throw, while this instance stays
		/// changeable.
		/// </summary>
		internal aqesf znict()
		{
			aqesf copy = qlfdd();
			copy.isLocked = true;
			return copy;
		}

		private void CheckNotLocked()
		{
			if (isLocked)
			{
				throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");
			}
		}

		internal bool cwygz => isLocked;

		public oktxg umrgt
		{
			get
			{
				return protocol;
			}
			set
			{
				CheckNotLocked();
				protocol = value;
			}
		}

		public bool amlbi
		{
			get
			{
				return allowSsl;
			}
			set
			{
				CheckNotLocked();
				allowSsl = value;
			}
		}

		/// <summary>
		/// Example: protocol exactly ayedq gives "SSL"; any value without the ayedq bit gives
		/// "TLS"; ayedq combined with other bits gives "TLS/SSL".
		/// </summary>
		internal string ycnol()
		{
			if (protocol == oktxg.ayedq)
			{
				return "SSL";
			}
			if ((protocol & oktxg.ayedq) == 0)
			{
				return "TLS";
			}
			return "TLS/SSL";
		}

		/// <summary>
		/// Masks the requested protocol by what is permitted. With rzwlg.lqstx set only hnfmt
		/// survives; otherwise hnfmt, ffnbq and jjulb, plus ayedq when allowSsl is true. Example:
		/// protocol hnfmt|ayedq with allowSsl false and lqstx false yields hnfmt alone.
		/// </summary>
		internal oktxg itzlr()
		{
			oktxg allowed = oktxg.hnfmt;
			if (!rzwlg.lqstx)
			{
				allowed = allowed | oktxg.ffnbq | oktxg.jjulb;
				if (allowSsl)
				{
					allowed |= oktxg.ayedq;
				}
			}
			return protocol & allowed;
		}

		internal hcnpo xzqsw
		{
			get
			{
				return tracker;
			}
			set
			{
				tracker = value;
			}
		}

		internal jkcrx mccfr
		{
			get
			{
				return customProvider;
			}
			set
			{
				CheckNotLocked();
				customProvider = value;
			}
		}

		internal bool kfkjr => tracker != null;

		public TlsConnectionEnd ozrme
		{
			get
			{
				return connectionEnd;
			}
			set
			{
				CheckNotLocked();
				connectionEnd = value;
			}
		}

		public sxtyl gtcib
		{
			get
			{
				return options;
			}
			set
			{
				// Unlike most setters this one does not call CheckNotLocked, so options can be
				// changed on a locked copy.
				options = value;
			}
		}

		/// <summary>
		/// Starts from allowedSuites and clears bits by up to three masks: one when weak suites are
		/// not allowed, one when vwshe.yrrzk(16, 16) returns false, and an intersection with the
		/// listed set when rzwlg.lqstx is set. The stored allowedSuites is never modified.
		/// </summary>
		internal TlsCipherSuite dcapq()
		{
			TlsCipherSuite tlsCipherSuite = allowedSuites;
			if (!allowWeakSuites)
			{
				tlsCipherSuite &= (TlsCipherSuite)(-723354L);
			}
			if (!vwshe.yrrzk(16, 16))
			{
				tlsCipherSuite &= (TlsCipherSuite)(-4499201580859393L);
			}
			if (rzwlg.lqstx)
			{
				tlsCipherSuite &= TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
			}
			return tlsCipherSuite;
		}

		public bool jslio
		{
			get
			{
				return allowWeakSuites;
			}
			set
			{
				CheckNotLocked();
				allowWeakSuites = value;
			}
		}

		public TlsCipherSuite bbint
		{
			get
			{
				return allowedSuites;
			}
			set
			{
				CheckNotLocked();
				allowedSuites = value;
			}
		}

		public awxhp gmqhl
		{
			get
			{
				return allowedAlgorithms;
			}
			set
			{
				CheckNotLocked();
				allowedAlgorithms = value;
				// Any explicit assignment marks the algorithm set as no longer the default one.
				xeltt = false;
			}
		}

		internal bool xeltt
		{
			get
			{
				return defaultAlgorithms;
			}
			set
			{
				defaultAlgorithms = value;
			}
		}

		internal int voqgf
		{
			get
			{
				return limit;
			}
			set
			{
				CheckNotLocked();
				// Example: assigning -5 stores 0; values of 0 and above are kept as given.
				limit = ((value < 0) ? 0 : value);
			}
		}

		/// <summary>
		/// Validates the whole array before touching state: a null item, a scheme whose zwvop
		/// result has ymqrf set, or a repeated suite throws ArgumentException and leaves the
		/// current lists unchanged.
		/// </summary>
		public void wmvaq(params uuukw[] schemes)
		{
			if (schemes == null)
			{
				throw new ArgumentNullException("schemes");
			}
			StandardCipherSuite[] suites = new StandardCipherSuite[schemes.Length];
			ishet<StandardCipherSuite, yishs<StandardCipherSuite>> seen = ncylr.gmzic<StandardCipherSuite>((mepqk<StandardCipherSuite>)suites);
			for (int i = 0; i < schemes.Length; i++)
			{
				uuukw scheme = schemes[i];
				if (scheme == null)
				{
					throw new ArgumentException(shyef.sbrqz("The 'schemes' array contains a null item at index {0}.", i), "schemes");
				}
				uhxue<StandardCipherSuite> result = scheme.zwvop();
				if (result.ymqrf)
				{
					throw new ArgumentException(shyef.sbrqz("Unsupported cipher suite '{0}'.", scheme), "schemes");
				}
				StandardCipherSuite suite = result.woppo();
				if (seen.waswe(suite))
				{
					throw new ArgumentException(shyef.sbrqz("Duplicate cipher suite '{0}'.", scheme), "schemes");
				}
				seen.helcg(suite);
			}
			// The lock check comes after validation, so bad input reports its ArgumentException
			// even on a locked instance.
			CheckNotLocked();
			// The input array is cloned so later edits by the caller cannot alter the stored
			// schemes.
			cipherSchemes = (uuukw[])schemes.Clone();
			cipherSuites = suites;
			cipherSuiteIds = (mepqk<ushort>)cipherSuites.Select(suiteToId).ToArray();
		}

		/// <summary>
		/// Returns a copy, so callers cannot change the stored schemes through it.
		/// </summary>
		public IEnumerable<uuukw> pdwzo()
		{
			return cipherSchemes.Clone() as uuukw[];
		}

		/// <summary>
		/// Builds the suite list offered in a handshake. An empty list throws. Without rzwlg.lqstx
		/// the full list is used; with it, the full list is still used when it has no ChaCha20
		/// suite and vwshe.vcixq is true, otherwise isUsableInFips filters it. Example: [X,
		/// TLS_CHACHA20_POLY1305_SHA256] with vcixq true gives [X].
		/// </summary>
		internal wojro sfkhh()
		{
			if (cipherSuites.Length == 0)
			{
				throw new srfco(afddr.ptrlz, sdaxt.psubh, "All usable cipher suites have been disabled.", null);
			}
			if (!rzwlg.lqstx)
			{
				return new wojro((mepqk<StandardCipherSuite>)cipherSuites, cipherSuiteIds);
			}
			if (!(Array.IndexOf(cipherSuites, StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256) > -1) && vwshe.vcixq)
			{
				return new wojro((mepqk<StandardCipherSuite>)cipherSuites, cipherSuiteIds);
			}
			StandardCipherSuite[] usable = cipherSuites.Where(isUsableInFips).ToArray();
			// If vwshe.vcixq is false the filter rejects every suite, so this throws even when
			// suites were configured.
			if (usable.Length == 0)
			{
				throw new srfco(afddr.ptrlz, sdaxt.psubh, "All usable cipher suites have been disabled.", null);
			}
			ushort[] value = usable.Select(suiteToId).ToArray();
			return new wojro((mepqk<StandardCipherSuite>)usable, (mepqk<ushort>)value);
		}

		public IEnumerable<cyoac> rqryz()
		{
			return pskModes.wfjpo.dafku();
		}

		/// <summary>
		/// Converts each mode with edhav and keeps both the converted values and the caller's
		/// objects in one ucvtt; a duplicate is found by searching only the entries already filled,
		/// modes[0..i).
		/// </summary>
		public void cjkxo(params cyoac[] pskKeyExchangeModes)
		{
			if (pskKeyExchangeModes == null)
			{
				throw new ArgumentNullException("pskKeyExchangeModes");
			}
			PskKeyExchangeMode[] modes = new PskKeyExchangeMode[pskKeyExchangeModes.Length];
			for (int i = 0; i < pskKeyExchangeModes.Length; i++)
			{
				cyoac mode = pskKeyExchangeModes[i];
				if (mode == null)
				{
					throw new ArgumentException(shyef.sbrqz("The 'pskKeyExchangeModes' array contains a null item at index {0}.", i), "pskKeyExchangeModes");
				}
				PskKeyExchangeMode value = mode.edhav();
				if (tsajv.hrcak<PskKeyExchangeMode>(modes, 0, i).bhcic(value))
				{
					throw new ArgumentException(shyef.sbrqz("Duplicate PSK key exchange mode '{0}'.", mode), "pskKeyExchangeModes");
				}
				modes[i] = value;
			}
			CheckNotLocked();
			pskModes = new ucvtt((mepqk<PskKeyExchangeMode>)modes, (mepqk<cyoac>)pskKeyExchangeModes);
		}

		public IEnumerable<hlcie> atiqb()
		{
			return GetNamedGroups().csnbj.dafku();
		}

		/// <summary>
		/// Rejects null and duplicate groups first; the new pqarw keeps the current generation
		/// number and has useAllIfEmpty false, so an empty list stays empty instead of being
		/// replaced by defaults in RefreshNamedGroups.
		/// </summary>
		public void qbcop(params hlcie[] namedGroups)
		{
			if (namedGroups == null)
			{
				throw new ArgumentNullException("namedGroups");
			}
			mxkmk[] ids = new mxkmk[namedGroups.Length];
			for (int i = 0; i < namedGroups.Length; i++)
			{
				hlcie group = namedGroups[i];
				if (group == null)
				{
					throw new ArgumentException(shyef.sbrqz("The 'namedGroups' array contains a null item at index {0}.", i), "namedGroups");
				}
				mxkmk id = group.xluqp();
				if (ids.Contains(id))
				{
					throw new ArgumentException(shyef.sbrqz("Duplicate named group '{0}'.", group.ttcqh), "namedGroups");
				}
				ids[i] = id;
			}
			CheckNotLocked();
			lock (syncRoot)
			{
				this.namedGroups = new pqarw((mepqk<hlcie>)namedGroups, (mepqk<mxkmk>)ids, useAllIfEmpty: false, this.namedGroups.vxych);
			}
		}

		public IEnumerable<bvvdq> mtzhp()
		{
			return GetSignatureSchemes().vumih.dafku();
		}

		/// <summary>
		/// Duplicate detection compares each scheme with the ones before it, so the first
		/// occurrence is accepted and the later one throws.
		/// </summary>
		public void kvkms(params bvvdq[] signatureSchemes)
		{
			if (signatureSchemes == null)
			{
				throw new ArgumentNullException("signatureSchemes");
			}
			for (int i = 0; i < signatureSchemes.Length; i++)
			{
				bvvdq scheme = signatureSchemes[i];
				if (scheme == null)
				{
					throw new ArgumentException(shyef.sbrqz("The 'signatureSchemes' array contains a null item at index {0}.", i), "signatureSchemes");
				}
				if (i > 0 && tsajv.hrcak<bvvdq>(signatureSchemes, 0, i).bhcic(scheme))
				{
					throw new ArgumentException(shyef.sbrqz("Duplicate signature scheme '{0}'.", scheme), "signatureSchemes");
				}
			}
			CheckNotLocked();
			lock (syncRoot)
			{
				// useAllIfEmpty false means RefreshSignatureSchemes will not swap an empty user
				// list for the defaults; the existing generation is carried over.
				this.signatureSchemes = new jrcfn((mepqk<bvvdq>)signatureSchemes, useAllIfEmpty: false, this.signatureSchemes.olvae);
			}
		}

		internal pqarw tlnzm()
		{
			return GetNamedGroups();
		}

		/// <summary>
		/// Replaces the groups under syncRoot without CheckNotLocked, so it also works on a locked
		/// copy.
		/// </summary>
		internal void lgvdo(pqarw groups)
		{
			lock (syncRoot)
			{
				namedGroups = groups;
			}
		}

		/// <summary>
		/// When kfbjl is set, the configured list is ignored and psk_dhe_ke is the only mode
		/// returned.
		/// </summary>
		internal aedwa<PskKeyExchangeMode> mdpqh()
		{
			if (!kfbjl)
			{
				return (aedwa<PskKeyExchangeMode>)pskModes.rjxbc;
			}
			return (aedwa<PskKeyExchangeMode>)PskKeyExchangeMode.psk_dhe_ke;
		}

		internal jrcfn mxpdi()
		{
			return GetSignatureSchemes();
		}

		internal SignatureHashAlgorithm jlkxg
		{
			get
			{
				return signatureHashAlgorithm;
			}
			set
			{
				CheckNotLocked();
				signatureHashAlgorithm = value;
			}
		}

		public ICollection<TlsCipherSuite> xinpz()
		{
			return preferredSuites.Clone() as TlsCipherSuite[];
		}

		/// <summary>
		/// Stores the caller's array itself, without a copy and without CheckNotLocked; xinpz
		/// returns a clone of it.
		/// </summary>
		public void oknuo(params TlsCipherSuite[] suites)
		{
			if (suites == null)
			{
				throw new ArgumentNullException("suites");
			}
			preferredSuites = suites;
		}

		public string vagbs
		{
			get
			{
				return serverName;
			}
			set
			{
				CheckNotLocked();
				serverName = value;
			}
		}

		public samqe ovfzj
		{
			get
			{
				return verifier;
			}
			set
			{
				CheckNotLocked();
				if (value == null)
				{
					// A null assignment is replaced by kdqsp.jekdn, so the getter never returns
					// null after a set.
					value = kdqsp.jekdn;
				}
				verifier = value;
			}
		}

		internal qyomi nruwc
		{
			get
			{
				// Creates the qelax.teuke default on first read and stores it; ojawb treats that
				// value the same as having no handler.
				return clientHelloHandler ?? (clientHelloHandler = qelax.teuke);
			}
			set
			{
				CheckNotLocked();
				clientHelloHandler = value;
			}
		}

		internal int bwjyd
		{
			get
			{
				return minClientHelloSize;
			}
			set
			{
				minClientHelloSize = value;
			}
		}

		public bool fwhgp
		{
			get
			{
				return checkEnabled;
			}
			set
			{
				CheckNotLocked();
				checkEnabled = value;
			}
		}

		/// <summary>
		/// Exposes only the first chain. Setting null stores the shared empty array; any other
		/// value replaces the whole list with a one-element array.
		/// </summary>
		public yzwyl fwlwv
		{
			get
			{
				yzwyl[] chains = serverCertificates;
				if (chains == null || chains.Length == 0)
				{
					return null;
				}
				return chains[0];
			}
			set
			{
				CheckNotLocked();
				if (value == null)
				{
					serverCertificates = szktf;
				}
				else
				{
					serverCertificates = new yzwyl[1] { value };
				}
			}
		}

		internal yzwyl[] mglrb
		{
			get
			{
				// Lazily replaces null with the shared empty array so callers always get an array.
				return serverCertificates ?? (serverCertificates = szktf);
			}
			set
			{
				CheckNotLocked();
				serverCertificates = value;
			}
		}

		public zydmp ffhed
		{
			get
			{
				return requestHandler;
			}
			set
			{
				CheckNotLocked();
				if (value == null)
				{
					// Null is mapped back to mqseg.kegqg, the same value the field starts with.
					value = mqseg.kegqg;
				}
				requestHandler = value;
			}
		}

		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string sscay
		{
			get
			{
				return sessionId;
			}
			set
			{
				CheckNotLocked();
				if (value == null)
				{
					sessionId = null;
				}
				else
				{
					sessionId = value;
				}
			}
		}

		/// <summary>
		/// The session object wins; otherwise a session is built from the obsolete string id on
		/// each read, and with neither set the result is null.
		/// </summary>
		public znewn zjngc
		{
			get
			{
				if (session != null)
				{
					return session;
				}
				if (sessionId != null)
				{
					return znewn.strpe(sessionId);
				}
				return null;
			}
			set
			{
				CheckNotLocked();
				if (value == null)
				{
					session = null;
				}
				else
				{
					session = value;
				}
			}
		}

		public mgnmf[] bxvsw
		{
			get
			{
				return authorities;
			}
			set
			{
				CheckNotLocked();
				authorities = value;
			}
		}

		internal mgnmf[] itxqk()
		{
			return authorities ?? wocni;
		}

		public nqkys mjkpv
		{
			get
			{
				return certificateHandler;
			}
			set
			{
				CheckNotLocked();
				certificateHandler = value;
			}
		}

		public rbgev rgxof
		{
			get
			{
				return parametersProvider;
			}
			set
			{
				CheckNotLocked();
				parametersProvider = value;
			}
		}

		public int timbk
		{
			get
			{
				return keySize;
			}
			set
			{
				// Accepts 512 through 16384 inclusive; anything else throws before the field
				// changes. There is no lock check here.
				if (value < 512 || value > 16384)
				{
					throw wpcsg.noraa("value", value, "Unsupported key size.");
				}
				keySize = value;
			}
		}

		public RSAParameters ywsrd
		{
			get
			{
				return rsaParameters;
			}
			set
			{
				CheckNotLocked();
				rsaParameters = value;
			}
		}

		public void uglik(params string[] protocols)
		{
			CheckNotLocked();
			// Null clears the list to the shared empty array; otherwise a clone is stored so the
			// caller's array stays independent.
			applicationProtocols = ((protocols == null) ? rstzm : ((string[])protocols.Clone()));
		}

		public string[] hjqxm()
		{
			// An empty stored list returns the shared empty array itself; a non-empty one returns
			// a clone.
			return (applicationProtocols.Length == 0) ? rstzm : (applicationProtocols.Clone() as string[]);
		}

		internal bool zphwe
		{
			get
			{
				return tls13Allowed;
			}
			set
			{
				tls13Allowed = value;
			}
		}

		internal bool kfbjl
		{
			get
			{
				return pskDheOnly;
			}
			set
			{
				pskDheOnly = value;
			}
		}

		internal oktxg[] jsokz
		{
			get
			{
				return versionOrder;
			}
			set
			{
				// The setter copies the array, so later changes to the caller's array do not
				// affect the stored order.
				versionOrder = ((value == null) ? null : value.ToArray());
			}
		}

		internal bool nswdb
		{
			get
			{
				return featureEnabled;
			}
			set
			{
				CheckNotLocked();
				featureEnabled = value;
			}
		}

		/// <summary>
		/// suiteToId must be assigned before InitDefaultCipherSuites runs, since that method maps
		/// the default suites through it.
		/// </summary>
		static aqesf()
		{
			szktf = new yzwyl[0];
			wocni = new mgnmf[0];
			rstzm = new string[0];
			clientHelloMinSize = 512;
			isUsableInFips = (StandardCipherSuite suite) => suite != StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 && vwshe.vcixq;
			suiteToId = (StandardCipherSuite suite) => (ushort)suite;
			InitDefaultCipherSuites();
			InitDefaultPskModes();
			int generation = -1;
			// Both defaults start empty with useAllIfEmpty true and generation -1; the first
			// refresh that finds them empty builds the real default lists.
			defaultGroups = new pqarw(mepqk<hlcie>.vgorb, mepqk<mxkmk>.vgorb, useAllIfEmpty: true, generation);
			defaultSignatureSchemes = new jrcfn(mepqk<bvvdq>.vgorb, useAllIfEmpty: true, generation);
		}

		/// <summary>
		/// Applies a named option. Every key except the version order writes process-wide state
		/// (zbqdz flags or clientHelloMinSize), so it affects other instances too; an unknown name
		/// throws InvalidOperationException, and a value of the wrong type makes the cast throw.
		/// </summary>
		void oqzhj.snlvv(string name, object value)
		{
			switch (name)
			{
			case "TlsSocket12_PreferTaskBasedCore_Option":
				zbqdz.oevbc = (bool)value;
				break;
			case "TLS13_SupportedVersionExtension_TlsVersion_Order":
				jsokz = (oktxg[])value;
				break;
			case "TLS13_AllowAsyncOperationResultInIO_Option":
				zbqdz.xegtj = (bool)value;
				break;
			case "TLS13_UseSimpleDataFlowChannel_Option":
				zbqdz.wsycq = (bool)value;
				break;
			case "TLS_ClientHello_Min_Size_Option":
				// Values below -1 are raised to -1; for example -10 stores -1.
				clientHelloMinSize = Math.Max(-1, (int)value);
				break;
			default:
				throw new InvalidOperationException("Unsupported option.");
			}
		}

		/// <summary>
		/// Reads a named option; unlike snlvv, an unknown name returns rdmqk.eljyu instead of
		/// throwing, and the version order is returned as a copy.
		/// </summary>
		object oqzhj.hgxep(string name)
		{
			switch (name)
			{
			case "TlsSocket12_PreferTaskBasedCore_Option":
				return zbqdz.oevbc;
			case "TLS13_SupportedVersionExtension_TlsVersion_Order":
				if (jsokz == null)
				{
					return null;
				}
				return jsokz.ToArray();
			case "TLS13_AllowAsyncOperationResultInIO_Option":
				return zbqdz.xegtj;
			case "TLS13_UseSimpleDataFlowChannel_Option":
				return zbqdz.wsycq;
			case "TLS_ClientHello_Min_Size_Option":
				return clientHelloMinSize;
			default:
				return rdmqk.eljyu;
			}
		}

		/// <summary>
		/// Only checks a server endpoint with certificates set; every non-null chain whose iujkb is
		/// set must report rprpi true, otherwise it throws.
		/// </summary>
		internal void cgsdg()
		{
			if (ozrme != TlsConnectionEnd.Server || serverCertificates == null)
			{
				return;
			}
			yzwyl[] chains = serverCertificates;
			foreach (yzwyl chain in chains)
			{
				if (chain != null && chain.iujkb != null && !chain.iujkb.rprpi())
				{
					throw new srfco(afddr.ptrlz, sdaxt.psubh, "Specified server certificate has no associated private key.", null);
				}
			}
		}

		/// <summary>
		/// Runs the full chain validation for a server endpoint only, raising srfco errors; a
		/// client endpoint is not checked.
		/// </summary>
		internal void adjjp(mepqk<yzwyl> chains)
		{
			if (ozrme == TlsConnectionEnd.Server)
			{
				yfoqw(chains, (string message) => new srfco(afddr.ptrlz, sdaxt.psubh, message, null));
			}
		}

		/// <summary>
		/// Validates server chains, letting the caller choose the exception type through
		/// createError. Checks run in this order for each index: chain null, any null certificate
		/// in the chain, iujkb missing, the FIPS-only key algorithm rule when rzwlg.lqstx is set,
		/// then rprpi; the first failure throws. An empty chain list throws before the loop.
		/// </summary>
		internal static void yfoqw(mepqk<yzwyl> chains, Func<string, Exception> createError)
		{
			if (chains.nknkp)
			{
				throw createError("Server certificate was not specified.");
			}
			for (int i = 0; i < chains.sebwc; i++)
			{
				yzwyl chain = chains[i];
				if (chain == null)
				{
					throw createError(shyef.sbrqz("Server certificate at index {0} is null.", i));
				}
				if (chain.Any((zjqsy certificate) => certificate is null))
				{
					throw createError(shyef.sbrqz("Server certificate at index {0} is invalid.", i));
				}
				zjqsy certificate = chain.iujkb;
				if (certificate == null)
				{
					throw createError(shyef.sbrqz("Server certificate is missing from chain.", i));
				}
				if (rzwlg.lqstx)
				{
					KeyAlgorithm algorithm = certificate.lgcze;
					// RSA passes directly; ECDsa passes only when fytbe.uphqp accepts the
					// certificate; any other algorithm is rejected.
					if (algorithm != KeyAlgorithm.RSA)
					{
						if (algorithm != KeyAlgorithm.ECDsa)
						{
							throw createError(shyef.ycwsu("Server certificate at index {0} uses {1} algorithm which is not allowed in FIPS-only mode.", i, certificate.lgcze));
						}
						if (!fytbe.uphqp(certificate))
						{
							throw createError(shyef.ycwsu("Server certificate at index {0} uses ECDSA algorithm with {1} curve which is not allowed in FIPS-only mode.", i, certificate.plxfd()));
						}
					}
				}
				if (!certificate.rprpi())
				{
					throw createError(shyef.sbrqz("Server certificate at index {0} has no associated private key.", i));
				}
			}
		}

		/// <summary>
		/// With no handler or the default qelax.teuke handler, zfjzh is simply set from auxzo;
		/// otherwise the custom handler decides.
		/// </summary>
		internal void ojawb(cgbfj clientHelloInfo)
		{
			if (clientHelloInfo == null)
			{
				throw new ArgumentNullException("clientHelloInfo");
			}
			if (clientHelloHandler == null || clientHelloHandler == qelax.teuke)
			{
				clientHelloInfo.zfjzh = clientHelloInfo.auxzo;
			}
			else
			{
				nruwc.wvfoe(clientHelloInfo);
			}
		}

		public ohvkp meldn
		{
			get
			{
				return mode;
			}
			set
			{
				// Maps the public mode to its internal counterpart; an unrecognized value throws
				// before mode is assigned, so both fields keep their old values.
				switch (value)
				{
				case ohvkp.xdbcy:
					internalMode = fslgx.gjczz;
					break;
				case ohvkp.zasvq:
					internalMode = fslgx.loaem;
					break;
				case ohvkp.weqfe:
					internalMode = fslgx.gyvyf;
					break;
				default:
					throw wpcsg.noraa("value", value, "Argument is out of range of valid values.");
				}
				mode = value;
			}
		}

		internal fslgx vhyoh => internalMode;

		internal jkcrx nzojr
		{
			get
			{
				return secondaryProvider;
			}
			set
			{
				secondaryProvider = value;
			}
		}

		/// <summary>
		/// Returns null when the vnbgd option bit is set; otherwise nzojr, falling back to
		/// moqsf.githt.
		/// </summary>
		internal jkcrx mbjdu()
		{
			if ((options & sxtyl.vnbgd) != 0)
			{
				return null;
			}
			return nzojr ?? moqsf.githt;
		}

		internal bool dmfvf()
		{
			if ((options & sxtyl.bmvfi) != 0)
			{
				return false;
			}
			return nclcf.vjnvc();
		}

		/// <summary>
		/// A suite passes only if all checks hold: within 23 to 25 when rzwlg.lqstx is set, known
		/// to fytbe.twojf, its algorithms a subset of gmqhl, and accepted by fytbe.tgyta for the
		/// context. Example: algorithms taitq|fynqi against the default gmqhl passes the subset
		/// test, since ANDing leaves them unchanged.
		/// </summary>
		internal bool jccxn(khogo suite, tdlxc context)
		{
			if (rzwlg.lqstx && ((int)suite < 23 || (int)suite > 25))
			{
				return false;
			}
			if (!fytbe.twojf(suite, out var algorithms, out var name, out var _, out var _))
			{
				return false;
			}
			if ((algorithms & gmqhl) != algorithms)
			{
				return false;
			}
			return fytbe.tgyta(context, name);
		}

		internal bool mldnp(oktxg version)
		{
			return (itzlr() & version) != 0;
		}

		/// <summary>
		/// A protocol of exactly xdlym returns true without checking groups or schemes. Otherwise
		/// xdlym must survive itzlr, and both the enabled named groups and the bhhhy list of
		/// signature schemes must be non-empty; an explicitly set empty group list therefore turns
		/// this off.
		/// </summary>
		internal bool txafi()
		{
			if (!zphwe)
			{
				return false;
			}
			if (protocol == oktxg.xdlym)
			{
				return true;
			}
			if (!mldnp(oktxg.xdlym))
			{
				return false;
			}
			if (tlnzm().lkxyj.nknkp)
			{
				return false;
			}
			if (mxpdi().bhhhy.nknkp)
			{
				return false;
			}
			return true;
		}

		private static void InitDefaultCipherSuites()
		{
			defaultSuites = new StandardCipherSuite[3]
			{
				uuukw.tqxwy.zwvop().woppo(),
				uuukw.qqxxa.zwvop().woppo(),
				uuukw.gfrli.zwvop().woppo()
			};
			defaultSuiteIds = defaultSuites.Select(suiteToId).ToArray();
			// The scheme objects are built from each suite's enum name, so defaultSchemes lines up
			// index by index with defaultSuites.
			defaultSchemes = defaultSuites.Select((StandardCipherSuite suite) => new uuukw(suite.ToString())).ToArray();
		}

		/// <summary>
		/// Builds the default groups from what hlcie reports as enabled, at most three entries:
		/// nugge first when enabled, then jswbi and hslgm; otherwise jswbi, hslgm and wmkfi. hslgm
		/// and wmkfi are added as new hlcie instances built from their ttcqh with false.
		/// </summary>
		private static pqarw CreateDefaultGroups(pqarw previous, int generation)
		{
			pqarw created;
			if (!hlcie.rsoav())
			{
				created = new pqarw(mepqk<hlcie>.vgorb, mepqk<mxkmk>.vgorb, useAllIfEmpty: true, generation);
			}
			else
			{
				hlcie[] groups = new hlcie[3];
				int count = 0;
				if (hlcie.nugge.ukexu)
				{
					groups[count++] = hlcie.nugge;
					if (hlcie.jswbi.ukexu)
					{
						groups[count++] = hlcie.jswbi;
					}
					if (hlcie.hslgm.ukexu)
					{
						groups[count++] = new hlcie(hlcie.hslgm.ttcqh, false);
					}
				}
				else
				{
					if (hlcie.jswbi.ukexu)
					{
						groups[count++] = hlcie.jswbi;
					}
					if (hlcie.hslgm.ukexu)
					{
						groups[count++] = new hlcie(hlcie.hslgm.ttcqh, false);
					}
					if (hlcie.wmkfi.ukexu)
					{
						groups[count++] = new hlcie(hlcie.wmkfi.ttcqh, false);
					}
				}
				// The ids are taken from the first count entries only, so unused trailing slots
				// never become ids. The groups array is trimmed to count entries as well.
				mxkmk[] ids = ((IEnumerable<hlcie>)(object)tsajv.hrcak<hlcie>(groups, 0, count)).Select((hlcie group) => group.xluqp()).ToArray();
				Array.Resize(ref groups, count);
				created = new pqarw((mepqk<hlcie>)groups, (mepqk<mxkmk>)ids, useAllIfEmpty: true, generation);
			}
			// Publishes the new list as the shared default only if no other thread has already
			// replaced previous.
			Interlocked.CompareExchange(ref defaultGroups, created, previous);
			return created;
		}

		private static void InitDefaultPskModes()
		{
			defaultPskModes = new ucvtt((mepqk<PskKeyExchangeMode>)new PskKeyExchangeMode[1] { PskKeyExchangeMode.psk_dhe_ke }, (mepqk<cyoac>)new cyoac[1] { cyoac.grrin });
		}

		/// <summary>
		/// Builds the fixed eighteen-scheme default list and, as with the groups, publishes it only
		/// if the shared default still equals previous.
		/// </summary>
		private static jrcfn CreateDefaultSignatureSchemes(jrcfn previous, int generation)
		{
			jrcfn created = new jrcfn((mepqk<bvvdq>)new bvvdq[18]
			{
				bvvdq.zaonj,
				bvvdq.gxtqc,
				bvvdq.crpae,
				bvvdq.bpiir,
				bvvdq.gopnd,
				bvvdq.otybk,
				bvvdq.yyuuy,
				bvvdq.qaseg,
				bvvdq.peaaa,
				bvvdq.diamj,
				bvvdq.ziomq,
				bvvdq.xgffq,
				bvvdq.zhihx,
				bvvdq.pvndl,
				bvvdq.mkmmc,
				bvvdq.fleln,
				bvvdq.dhnzv,
				bvvdq.pytzp
			}, useAllIfEmpty: true, generation);
			Interlocked.CompareExchange(ref defaultSignatureSchemes, created, previous);
			return created;
		}

		private pqarw GetNamedGroups()
		{
			return GetCurrentSettings().ohnzq;
		}

		/// <summary>
		/// Reads groups and schemes together under syncRoot so the pair is consistent. rzwlg.hjzxt
		/// receives each stored generation by reference; when it returns true the updated value is
		/// passed to the matching refresh.
		/// </summary>
		private jpaiu GetCurrentSettings()
		{
			lock (syncRoot)
			{
				int groupsGeneration = namedGroups.vxych;
				pqarw groups = namedGroups;
				if (rzwlg.hjzxt(ref groupsGeneration))
				{
					groups = RefreshNamedGroups(groupsGeneration);
				}
				int schemesGeneration = signatureSchemes.olvae;
				jrcfn schemes = signatureSchemes;
				if (rzwlg.hjzxt(ref schemesGeneration))
				{
					schemes = RefreshSignatureSchemes(schemesGeneration);
				}
				return new jpaiu(groups, schemes);
			}
		}

		/// <summary>
		/// Called under syncRoot from GetCurrentSettings. An empty list that allows defaults is
		/// replaced by a freshly built default list; any other list is rebuilt with the new
		/// generation so its derived members are recomputed.
		/// </summary>
		private jrcfn RefreshSignatureSchemes(int generation)
		{
			jrcfn previous = signatureSchemes;
			bvvdq.nzvgy();
			jrcfn current;
			if (previous.vumih.nknkp && previous.swaih)
			{
				current = CreateDefaultSignatureSchemes(previous, generation);
			}
			else
			{
				current = previous.lhxge(generation);
			}
			if (current.swaih)
			{
				Interlocked.CompareExchange(ref defaultSignatureSchemes, signatureSchemes, previous);
			}
			signatureSchemes = current;
			return current;
		}

		/// <summary>
		/// Same pattern as the scheme refresh: an empty group list that allows defaults gets new
		/// defaults, otherwise cimft recomputes the enabled subsets, and a default-style result is
		/// offered to the shared static field.
		/// </summary>
		private pqarw RefreshNamedGroups(int generation)
		{
			pqarw previous = namedGroups;
			hlcie.htfnm();
			pqarw current;
			if (previous.dqhyl && previous.csnbj.nknkp)
			{
				current = (namedGroups = CreateDefaultGroups(previous, generation));
			}
			else
			{
				current = namedGroups.cimft(generation);
			}
			if (current.dqhyl)
			{
				Interlocked.CompareExchange(ref defaultGroups, current, previous);
			}
			namedGroups = current;
			return current;
		}

		private jrcfn GetSignatureSchemes()
		{
			return GetCurrentSettings().arqeo;
		}

		/// <summary>
		/// Offered cipher suites and their ushort ids, kept index-aligned.
		/// </summary>
		internal struct wojro
		{
			public mepqk<StandardCipherSuite> jmomx;

			public mepqk<ushort> wxwqb;

			public wojro(mepqk<StandardCipherSuite> suites, mepqk<ushort> ids)
			{
				jmomx = suites;
				wxwqb = ids;
			}
		}

		/// <summary>
		/// Converted PSK modes paired with the caller's original mode objects, so the getter can
		/// return what was set.
		/// </summary>
		internal struct ucvtt
		{
			public mepqk<PskKeyExchangeMode> rjxbc;

			public mepqk<cyoac> wfjpo;

			public ucvtt(mepqk<PskKeyExchangeMode> modes, mepqk<cyoac> modeNames)
			{
				rjxbc = modes;
				wfjpo = modeNames;
			}
		}

		/// <summary>
		/// A configured group list plus its enabled subset. The constructor filters groups by
		/// ukexu, then derives ids and kinds from that subset. Example: groups [A, B] with B.ukexu
		/// false gives enabledGroups [A] and one id and one kind.
		/// </summary>
		internal class pqarw
		{
			[tzvij]
			private mepqk<mxkmk> groupIds;

			[tzvij]
			private mepqk<hlcie> groups;

			[tzvij]
			private mepqk<mxkmk> enabledGroupIds;

			[tzvij]
			private mepqk<hlcie> enabledGroups;

			[tzvij]
			private mepqk<cglzb> enabledGroupKinds;

			private bool useAllIfEmptyValue;

			private int generationValue;

			public bool dqhyl
			{
				get
				{
					return useAllIfEmptyValue;
				}
				private set
				{
					useAllIfEmptyValue = value;
				}
			}

			public mepqk<mxkmk> mekqy => enabledGroupIds;

			public mepqk<mxkmk> wymdw
			{
				get
				{
					return groupIds;
				}
				set
				{
					groupIds = value;
				}
			}

			public mepqk<hlcie> csnbj => groups;

			public mepqk<hlcie> lkxyj => enabledGroups;

			public mepqk<cglzb> vvphg => enabledGroupKinds;

			public int vxych
			{
				get
				{
					return generationValue;
				}
				private set
				{
					generationValue = value;
				}
			}

			public pqarw(mepqk<hlcie> groups, mepqk<mxkmk> ids, bool useAllIfEmpty, int generation)
			{
				groupIds = ids;
				this.groups = groups;
				enabledGroups = (mepqk<hlcie>)((IEnumerable<hlcie>)(object)groups).Where((hlcie group) => group.ukexu).ToArray();
				enabledGroupIds = (mepqk<mxkmk>)((IEnumerable<hlcie>)(object)enabledGroups).Select((hlcie group) => group.xluqp()).ToArray();
				enabledGroupKinds = (mepqk<cglzb>)((IEnumerable<mxkmk>)(object)enabledGroupIds).Select((mxkmk id) => id.cidhf).ToArray();
				dqhyl = useAllIfEmpty;
				vxych = generation;
			}

			/// <summary>
			/// Rebuilds from the full list rather than copying the enabled subset, so groups
			/// enabled or disabled since creation are re-evaluated.
			/// </summary>
			public pqarw cimft(int generation)
			{
				return new pqarw(groups, groupIds, dqhyl, generation);
			}
		}

		/// <summary>
		/// A signature scheme list with two derived views: bhhhy holds ukhmt values for schemes
		/// with lgdao set, and qebce maps each present edxtl value to its scheme. ToDictionary
		/// throws ArgumentException if two schemes share an edxtl key.
		/// </summary>
		internal class jrcfn
		{
			[tzvij]
			public mepqk<bvvdq> vumih;

			[tzvij]
			public mepqk<puofs> bhhhy;

			[tzvij]
			public Dictionary<umxgk, bvvdq> qebce;

			private bool useAllIfEmptyValue;

			private int generationValue;

			public bool swaih
			{
				get
				{
					return useAllIfEmptyValue;
				}
				set
				{
					useAllIfEmptyValue = value;
				}
			}

			public int olvae
			{
				get
				{
					return generationValue;
				}
				private set
				{
					generationValue = value;
				}
			}

			public jrcfn(mepqk<bvvdq> schemes, bool useAllIfEmpty, int generation)
			{
				vumih = schemes;
				bhhhy = (mepqk<puofs>)(from s in (IEnumerable<bvvdq>)(object)vumih
					where s.lgdao
					select s.ukhmt.woppo()).ToArray();
				qebce = (from s in (IEnumerable<bvvdq>)(object)schemes
					where s.edxtl.pdpna
					select s).ToDictionary((bvvdq s) => s.edxtl.woppo());
				swaih = useAllIfEmpty;
				olvae = generation;
			}

			/// <summary>
			/// Recomputes both derived views from the same schemes under the new generation.
			/// </summary>
			public jrcfn lhxge(int generation)
			{
				return new jrcfn(vumih, swaih, generation);
			}
		}

		/// <summary>
		/// Groups and schemes captured together by one locked read in GetCurrentSettings.
		/// </summary>
		internal struct jpaiu
		{
			public jrcfn arqeo;

			public pqarw ohnzq;

			public jpaiu(pqarw groups, jrcfn schemes)
			{
				arqeo = schemes;
				ohnzq = groups;
			}
		}
	}
}
