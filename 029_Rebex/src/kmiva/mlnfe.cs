/*
 * Holds the settings for one TLS connection end and derives from them the values used during a
 * connection. Public and internal properties store fields directly, and most setters first call
 * yygdw, which throws once the instance has been frozen. rtajo copies every setting into a fresh
 * instance; zdyjk adds the read-only flag to that copy, so a caller can keep editing the original
 * while a fixed snapshot is in use. Derived views such as veilu, achln, bsjas and crztv filter the
 * stored masks and lists by further global checks. ksurp, ofmcv and hukya validate the key and
 * certificate settings only when petop is Server.
 */
namespace kmiva
{
	using System;
	using System.Linq;
	public class mlnfe : lmjnb
	{
		private const string PreferTaskBasedOptionName = "TlsSocket12_PreferTaskBasedCore_Option";
		/// <summary>
		/// Set only by zdyjk on its own copy; once true, every setter that calls yygdw throws.
		/// </summary>
		private bool isReadOnly;
		private kcpxv options;
		private bool optionFlag;
		private bool allowWeakSuites;
		private sousd version = sousd.mvodq;
		private Rebex.Net.TlsConnectionEnd entity = Rebex.Net.TlsConnectionEnd.Client;
		/// <summary>
		/// Default suite mask; veilu narrows it further before use, so this is not the final set
		/// offered.
		/// </summary>
		private tkbsl allowedSuites = tkbsl.wsjrm | tkbsl.ikriq | tkbsl.omcjl | tkbsl.ohtlw | tkbsl.qvsym | tkbsl.mrudq | tkbsl.osxct | tkbsl.ldtdz | tkbsl.pbyfe | tkbsl.mtyzs | tkbsl.gsszq | tkbsl.wkemj | tkbsl.kopmt | tkbsl.zypex | tkbsl.ltpzo | tkbsl.rftlt | tkbsl.kyxlw | tkbsl.fxmwt | tkbsl.ohcpr | tkbsl.ndtch | tkbsl.twser | tkbsl.euetj | tkbsl.aadhr | tkbsl.ohtgz | tkbsl.ifmnd | tkbsl.jfhfo | tkbsl.tcjgq | tkbsl.nzmkt;
		private qgvlh[] selectedItems;
		private agtie[] selectedItemIds;
		private string commonName;
		private ghkwy verifier;
		private sinnl[] certificates;
		private Rebex.Security.Certificates.SignatureHashAlgorithm signatureHashAlgorithm = (Rebex.Security.Certificates.SignatureHashAlgorithm)(byte)4;
		private wbbtt session;
		private string sessionId;
		private yeyej[] keyEntries;
		private vqien mode;
		private qmvgf handler;
		private System.Security.Cryptography.RSAParameters rsaParameters;
		private myiha allowedCurves = myiha.bsqpw;
		private bool internalFlag;
		private mkcoh context;
		private dfeao negotiationOption = dfeao.vnpiy;
		private pdpoa securityOption = pdpoa.lenbx;
		private tkbsl[] preferredSuites = new tkbsl[0];
		private ewugx validator = aftul.qevjf;
		private oiido certificateRequestHandler = vlees.rgsem;
		private int minimumKeySize = 1024;
		private ldose mappedMode;
		private iutwj selectedMode;
		private muayh provider;
		private string[] protocolNames = honzb;
		/// <summary>
		/// Runs before any freeze, so the yygdw check inside wfrvi always passes here; rtajo's
		/// initializer later replaces these defaults with the source's values.
		/// </summary>
		public mlnfe()
		{
			wfrvi(new qgvlh[]{qgvlh.mdjgb, qgvlh.wjaky});
		}
		/// <summary>
		/// Arrays such as certificates, selectedItems and protocolNames are assigned by reference,
		/// so the copy shares those array instances with the source. isReadOnly is not copied, so
		/// the result starts writable. A verifier of type hophf is dropped, and the copy lazily
		/// gets the default again through ehlsp.
		/// </summary>
		public mlnfe rtajo()
		{
			return new mlnfe()
			{
				version = version, entity = entity, options = options, optionFlag = optionFlag, allowWeakSuites = allowWeakSuites, allowedSuites = allowedSuites, allowedCurves = allowedCurves, commonName = commonName, validator = validator, verifier = verifier == null || verifier.GetType() == typeof(hophf) ? null : verifier, certificates = certificates, certificateRequestHandler = certificateRequestHandler, session = session, sessionId = sessionId, keyEntries = keyEntries, mode = mode, rsaParameters = rsaParameters, handler = handler, minimumKeySize = minimumKeySize, preferredSuites = preferredSuites, kmwkh = internalFlag, securityOption = securityOption, signatureHashAlgorithm = signatureHashAlgorithm, context = context, negotiationOption = negotiationOption, selectedItems = selectedItems, selectedItemIds = selectedItemIds, protocolNames = protocolNames, mappedMode = mappedMode, selectedMode = selectedMode, psegi = psegi
			}
			 ;
		}
		internal mlnfe zdyjk()
		{
			mlnfe copy = rtajo();
			copy.isReadOnly = true;
			return copy;
		}
		/// <summary>
		/// Called first by guarded setters so that a frozen snapshot rejects changes before any
		/// field is written.
		/// </summary>
		private void yygdw()
		{
			if (isReadOnly)
			{
				throw new System.InvalidOperationException(eu.fj(60960));
			}
		}
		internal bool wopbc
		{
			get
			{
				return isReadOnly;
			}
		}
		public sousd saupl
		{
			get
			{
				return version;
			}
			set
			{
				yygdw();
				version = value;
			}
		}
		public bool cdzqy
		{
			get
			{
				return optionFlag;
			}
			set
			{
				yygdw();
				optionFlag = value;
			}
		}
		/// <summary>
		/// Three outcomes: version equal to 1, version without the avxkb bit, and anything else.
		/// </summary>
		internal string pwwmc()
		{
			if ((int)version == 1)
			{
				return eu.fj(241);
			}
			if ((version & sousd.avxkb) == 0)
			{
				return eu.fj(58678);
			}
			return eu.fj(245);
		}
		/// <summary>
		/// When hjeeg.mkggj is true, the avxkb bit is masked out along with any bits outside the
		/// other four flags.
		/// </summary>
		internal sousd achln()
		{
			if (hjeeg.mkggj)
			{
				return version & (sousd.ljpxy | sousd.yuikl | sousd.djkox | sousd.hbkto);
			}
			return version & (sousd.avxkb | sousd.ljpxy | sousd.yuikl | sousd.djkox | sousd.hbkto);
		}
		internal mkcoh expbz
		{
			get
			{
				return context;
			}
			set
			{
				context = value;
			}
		}
		/// <summary>
		/// True once expbz has been given a non-null value.
		/// </summary>
		internal bool yfyhu
		{
			get
			{
				return context != null;
			}
		}
		public Rebex.Net.TlsConnectionEnd petop
		{
			get
			{
				return entity;
			}
			set
			{
				yygdw();
				entity = value;
			}
		}
		public kcpxv rykyl
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}
		/// <summary>
		/// Filters in order: weak bits are removed unless bbuav is true, a second block is removed
		/// when liici.zqpfy(16, 16) is false, and then, only if hjeeg.mkggj is true, the result is
		/// intersected with one of two allow-lists. For example, if tgdox holds only bits inside
		/// 0xB0999 and bbuav is false, the result is zero.
		/// </summary>
		internal tkbsl veilu()
		{
			tkbsl suites = allowedSuites;
			if (!allowWeakSuites)
			{
				suites &= ~(tkbsl)0x00000000000B0999L;
			}
			if (!liici.zqpfy(16, 16))
			{
				suites &= ~(tkbsl)0x000FFC0000000000L;
			}
			if (!hjeeg.mkggj)
			{
				return suites;
			}
			// Picks the wider allow-list when rqdfo.dgmdc accepts algorithm 0, otherwise the
			// six-member one.
			if (rqdfo.dgmdc((Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)0))
			{
				return suites & (tkbsl.wsjrm | tkbsl.ikriq | tkbsl.omcjl | tkbsl.etckc | tkbsl.wafjx | tkbsl.pnmhj | tkbsl.ohtlw | tkbsl.qvsym | tkbsl.mrudq | tkbsl.osxct | tkbsl.ldtdz | tkbsl.crxct | tkbsl.pbyfe | tkbsl.cwojq | tkbsl.mtyzs | tkbsl.gsszq | tkbsl.wkemj | tkbsl.kopmt | tkbsl.zypex | tkbsl.ltpzo | tkbsl.rftlt | tkbsl.kyxlw | tkbsl.fxmwt | tkbsl.ohcpr | tkbsl.ndtch | tkbsl.twser | tkbsl.euetj | tkbsl.aadhr | tkbsl.ohtgz | tkbsl.kbyut | tkbsl.olqdg | tkbsl.ifmnd | tkbsl.jfhfo | tkbsl.tcjgq | tkbsl.nzmkt | tkbsl.jzorg | tkbsl.ozgkb | tkbsl.ztbam | tkbsl.mhwcw | tkbsl.pcwew);
			}
			return suites & (tkbsl.wsjrm | tkbsl.etckc | tkbsl.ohtlw | tkbsl.ltpzo | tkbsl.ndtch | tkbsl.jzorg);
		}
		public bool bbuav
		{
			get
			{
				return allowWeakSuites;
			}
			set
			{
				yygdw();
				allowWeakSuites = value;
			}
		}
		public tkbsl tgdox
		{
			get
			{
				return allowedSuites;
			}
			set
			{
				yygdw();
				allowedSuites = value;
			}
		}
		public myiha ulsqm
		{
			get
			{
				return allowedCurves;
			}
			set
			{
				yygdw();
				allowedCurves = value;
			}
		}
		/// <summary>
		/// All items are checked before yygdw and before any field changes, so a bad argument
		/// leaves the current selection intact. A null array, a null entry, an item whose vgjhg
		/// result has zgwbu set, or a repeated id each throw. For example, passing the same item
		/// twice fails at index 1 as a duplicate.
		/// </summary>
		public void wfrvi(params qgvlh[] items)
		{
			if (items == null)
			{
				throw new System.ArgumentNullException(eu.fj(253));
			}
			System.Collections.Generic.List<agtie> ids = new System.Collections.Generic.List<agtie>(items.Length);
			for (int index = 0;index < items.Length;++index)
			{
				qgvlh item = items[index];
				if (item == null)
				{
					throw new System.ArgumentException(mkjnf.vwbeq(eu.fj(133), new object[]{index}), eu.fj(253));
				}
				jrbig<agtie> result = item.vgjhg();
				if (((blbjc)result).zgwbu)
				{
					throw new System.ArgumentException(mkjnf.vwbeq(eu.fj(188), new object[]{item}), eu.fj(253));
				}
				agtie id = result.odejg();
				if (ids.Contains(id))
				{
					throw new System.ArgumentException(mkjnf.vwbeq(eu.fj(92), new object[]{item}), eu.fj(253));
				}
				ids.Add(id);
			}
			yygdw();
			// Cloned so later changes to the caller's array do not alter the stored selection;
			// selectedItemIds keeps the same order.
			selectedItems = (qgvlh[])items.Clone();
			selectedItemIds = ids.ToArray();
		}
		public System.Collections.Generic.IEnumerable<qgvlh> kciwl()
		{
			return (qgvlh[])selectedItems.Clone();
		}
		/// <summary>
		/// Builds the id list in selection order. When hjeeg.mkggj is true, gqagm ids are skipped,
		/// so a selection holding only gqagm ends up empty and throws a joadf with codes 2 and 40.
		/// </summary>
		internal iquwd<agtie> bsjas()
		{
			iquwd<agtie> list = default(iquwd<agtie>);
			agtie[] ids = selectedItemIds;
			foreach (agtie id in ids)
			{
				if (id == agtie.gqagm && hjeeg.mkggj)
				{
					continue;
				}
				// lsjqd returns the extended list, so its result must be assigned back.
				list = list.lsjqd(id);
			}
			if (list.lhpnj == 0)
			{
				throw new joadf((hwxyf)(byte)2, (ofayn)(byte)40, eu.fj(6914), null);
			}
			return list;
		}
		internal dfeao apdhy
		{
			get
			{
				return negotiationOption;
			}
			set
			{
				yygdw();
				negotiationOption = value;
			}
		}
		internal pdpoa wlyla
		{
			get
			{
				return securityOption;
			}
			set
			{
				yygdw();
				securityOption = value;
			}
		}
		internal Rebex.Security.Certificates.SignatureHashAlgorithm jbfrv
		{
			get
			{
				return signatureHashAlgorithm;
			}
			set
			{
				yygdw();
				signatureHashAlgorithm = value;
			}
		}
		/// <summary>
		/// Returns a copy, so callers cannot alter the stored preference order through it.
		/// </summary>
		public System.Collections.Generic.ICollection<tkbsl> ffulp()
		{
			return (tkbsl[])preferredSuites.Clone();
		}
		public void pmmdj(params tkbsl[] suites)
		{
			if (suites == null)
			{
				throw new System.ArgumentNullException(eu.fj(122));
			}
			// Stores the caller's array itself rather than a copy.
			preferredSuites = suites;
		}
		public string ysxou
		{
			get
			{
				return commonName;
			}
			set
			{
				yygdw();
				commonName = value;
			}
		}
		public ewugx bwdvw
		{
			get
			{
				return validator;
			}
			set
			{
				yygdw();
				// Null maps to aftul.pwkbo, which differs from the initial value aftul.qevjf.
				validator = value ?? aftul.pwkbo;
			}
		}
		/// <summary>
		/// The getter lazily installs hophf.jxdmm and writes the field even on a frozen instance,
		/// because only the setter calls yygdw.
		/// </summary>
		internal ghkwy ehlsp
		{
			get
			{
				ghkwy current = verifier;
				if (current == null)
				{
					hophf defaultVerifier = hophf.jxdmm;
					verifier = defaultVerifier;
					current = defaultVerifier;
				}
				return current;
			}
			set
			{
				yygdw();
				verifier = value;
			}
		}
		/// <summary>
		/// The getter exposes the first chain only, or null when there is none. The setter replaces
		/// the whole list: null gives the shared empty array and a value gives a one-element array.
		/// </summary>
		public sinnl lhfvz
		{
			get
			{
				sinnl[] chains = certificates;
				if (chains == null || chains.Length == 0)
				{
					return null;
				}
				return chains[0];
			}
			set
			{
				yygdw();
				if (value == null)
				{
					certificates = uvtmc;
					return;
				}
				certificates = new sinnl[]{value};
			}
		}
		/// <summary>
		/// A null field is replaced by the shared empty array on first read, so callers never
		/// receive null.
		/// </summary>
		internal sinnl[] jxrbf
		{
			get
			{
				sinnl[] current = certificates;
				if (current == null)
				{
					certificates = current = uvtmc;
				}
				return current;
			}
			set
			{
				yygdw();
				certificates = value;
			}
		}
		public oiido wyylc
		{
			get
			{
				return certificateRequestHandler;
			}
			set
			{
				yygdw();
				certificateRequestHandler = value ?? vlees.rgsem;
			}
		}
		/// <summary>
		/// Marked obsolete as an error, so compiled callers cannot use it. The value is still read
		/// by dnjrz.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string odaxz
		{
			get
			{
				return sessionId;
			}
			set
			{
				yygdw();
				if (value != null)
				{
					sessionId = value;
					return;
				}
				sessionId = null;
			}
		}
		/// <summary>
		/// An explicitly set session wins. Otherwise, when only sessionId is set, a new wbbtt is
		/// built from it on every read.
		/// </summary>
		public wbbtt dnjrz
		{
			get
			{
				wbbtt current = session;
				if (current != null)
				{
					return current;
				}
				if (sessionId != null)
				{
					return wbbtt.algro(sessionId);
				}
				return null;
			}
			set
			{
				yygdw();
				if (value != null)
				{
					session = value;
					return;
				}
				session = null;
			}
		}
		public yeyej[] mykur
		{
			get
			{
				return keyEntries;
			}
			set
			{
				yygdw();
				keyEntries = value;
			}
		}
		public vqien yubvd
		{
			get
			{
				return mode;
			}
			set
			{
				yygdw();
				mode = value;
			}
		}
		public qmvgf igqea
		{
			get
			{
				return handler;
			}
			set
			{
				yygdw();
				handler = value;
			}
		}
		/// <summary>
		/// Accepts 512 to 16384 inclusive; 511 or 16385 throws.
		/// </summary>
		public int bbwjx
		{
			get
			{
				return minimumKeySize;
			}
			set
			{
				if (value < 512 || value > 16384)
				{
					throw wnhxd.gxxzu(eu.fj(41337), value, eu.fj(50377));
				}
				minimumKeySize = value;
			}
		}
		public System.Security.Cryptography.RSAParameters dxrsh
		{
			get
			{
				return rsaParameters;
			}
			set
			{
				yygdw();
				rsaParameters = value;
			}
		}
		/// <summary>
		/// Null resets to the shared empty array; anything else is cloned.
		/// </summary>
		public void agosl(params string[] names)
		{
			yygdw();
			protocolNames = (string[])(names == null ? honzb : names.Clone());
		}
		/// <summary>
		/// An empty list returns the shared empty instance, and any other list returns a copy.
		/// </summary>
		public string[] xyowm()
		{
			return (string[])(protocolNames.Length == 0 ? honzb : protocolNames.Clone());
		}
		/// <summary>
		/// No yygdw check, so this can still change after zdyjk; rtajo carries it into copies.
		/// </summary>
		internal bool kmwkh
		{
			get
			{
				return internalFlag;
			}
			set
			{
				internalFlag = value;
			}
		}
		/// <summary>
		/// Maps a curve id to its flag in myiha, a name, an OID string and a key length (32, 48,
		/// 66, 64 or 32 by case). Unknown ids give fvnhh, null strings, length 0 and false. Every
		/// out parameter is assigned on each path, with the default case finishing after the
		/// switch.
		/// </summary>
		internal bool cwdhu(kfnxu curveId, out myiha curve, out string curveName, out string curveOid, out int keyLength)
		{
			switch (curveId)
			{
			default:
			{
				curve = myiha.fvnhh;
				curveName = null;
				break;
			}

			case kfnxu.eugmf:
			{
				curve = (myiha)(byte)1;
				curveName = eu.fj(55933);
				curveOid = eu.fj(1);
				keyLength = 32;
				return true;
			}

			case kfnxu.yvarv:
			{
				curve = myiha.fyxun;
				curveName = eu.fj(55825);
				keyLength = 48;
				curveOid = eu.fj(18);
				return true;
			}

			case kfnxu.jxahb:
			{
				curve = myiha.hnrod;
				curveName = eu.fj(55838);
				keyLength = 66;
				curveOid = eu.fj(35);
				return true;
			}

			case kfnxu.wegpw:
			{
				curve = myiha.rmldu;
				curveName = eu.fj(52);
				curveOid = eu.fj(969);
				keyLength = 32;
				return true;
			}

			case kfnxu.wbgvt:
			{
				curve = myiha.ntqei;
				curveName = eu.fj(994);
				keyLength = 48;
				curveOid = eu.fj(1016);
				return true;
			}

			case kfnxu.cgdjy:
			{
				curve = myiha.bizmz;
				curveName = eu.fj(913);
				keyLength = 64;
				curveOid = eu.fj(935);
				return true;
			}

			case kfnxu.qoqjt:
			{
				curve = myiha.cqlxh;
				curveName = eu.fj(832);
				keyLength = 32;
				curveOid = eu.fj(843);
				return true;
			}
			}
			keyLength = 0;
			curveOid = null;
			return false;
		}
		/// <summary>
		/// True only when lkrda.nrpzg reports value 1 for the algorithm and name.
		/// </summary>
		internal bool hmwwx(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithm, string name)
		{
			dofrg support = lkrda.nrpzg(algorithm, name, char.MinValue);
			return support == (dofrg)(byte)1;
		}
		/// <summary>
		/// Fails for unknown curves and for curves whose flag is not fully contained in ulsqm. It
		/// then asks lkrda.nrpzg about algorithm 6 and accepts value 1 outright.
		/// </summary>
		internal bool crztv(kfnxu curveId, zpdpb usage)
		{
			if (!cwdhu(curveId, out var curve, out var curveName, out var curveOid, out var keyLength))
			{
				return false;
			}
			if ((ulsqm & curve) != curve)
			{
				return false;
			}
			dofrg support = lkrda.nrpzg((Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)(byte)6, curveName, char.MinValue);
			switch (support)
			{
			case (dofrg)(byte)1:
			{
				return true;
			}

			default:
			{
				return false;
			}

			// Value 2 depends on the OS: non-Win32NT is rejected, while major version 7 or higher,
			// or 6.1 or higher, is accepted. Older versions accept every usage except jcmpn, so
			// 6.0 with jcmpn returns false and 6.0 with any other usage returns true.
			case (dofrg)(byte)2:
			{
				if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT)
				{
					return false;
				}
				System.Version osVersion = System.Environment.OSVersion.Version;
				if (osVersion.Major >= 7)
				{
					return true;
				}
				if (osVersion.Major == 6)
				{
					if (osVersion.Minor >= 1)
					{
						return true;
					}
				}
				return usage != zpdpb.jcmpn;
			}
			}
		}
		/// <summary>
		/// Only one option name is recognised and any other name throws. The value is stored on
		/// nwlat rather than in this instance, so rtajo does not carry it. A non-bool value fails
		/// the cast.
		/// </summary>
		void lmjnb.osmch(string name, object value)
		{
			if (name == eu.fj(855))
			{
				nwlat.magku = (bool)value;
				return;
			}
			throw new System.InvalidOperationException(eu.fj(42138));
		}
		object lmjnb.mjtze(string name)
		{
			if (name == eu.fj(855))
			{
				return nwlat.magku;
			}
			throw new System.InvalidOperationException(eu.fj(42138));
		}
		/// <summary>
		/// Client settings skip the check. For a server with a non-zero yubvd, at least one mykur
		/// entry is required.
		/// </summary>
		internal void ksurp()
		{
			if (petop != Rebex.Net.TlsConnectionEnd.Server)
			{
				return;
			}
			if ((int)yubvd != 0)
			{
				if (mykur == null || mykur.Length == 0)
				{
					throw new System.InvalidOperationException(eu.fj(894));
				}
			}
		}
		/// <summary>
		/// Null chains and chains without lzkcq are skipped here. Any remaining chain whose
		/// lzkcq.elfrz() is false throws a joadf with codes 2 and 40.
		/// </summary>
		internal void ofmcv()
		{
			if (petop != Rebex.Net.TlsConnectionEnd.Server)
			{
				return;
			}
			if (certificates == null)
			{
				return;
			}
			sinnl[] chains = certificates;
			int count = chains.Length;
			for (int index = 0;index < count;++index)
			{
				sinnl chain = chains[index];
				if (chain != null && chain.lzkcq != null)
				{
					if (!chain.lzkcq.elfrz())
					{
						throw new joadf((hwxyf)(byte)2, (ofayn)(byte)40, eu.fj(748), null);
					}
				}
			}
		}
		/// <summary>
		/// Server only; it reuses nkrvj, turning each of its messages into a joadf with codes 2 and
		/// 40.
		/// </summary>
		internal void hukya(iquwd<sinnl> chains)
		{
			if (petop != Rebex.Net.TlsConnectionEnd.Server)
			{
				return;
			}
			nkrvj(chains, message => new joadf((hwxyf)(byte)2, (ofayn)(byte)40, message, null));
		}
		/// <summary>
		/// Static, and the error factory lets each caller choose the exception type. It throws when
		/// chains.uynha is true. For each chain it then rejects a null chain, a chain holding a
		/// null certificate, or a failing lzkcq.elfrz(), reporting the index.
		/// </summary>
		internal static void nkrvj(iquwd<sinnl> chains, System.Func<string, System.Exception> createError)
		{
			if (chains.uynha)
			{
				throw createError(eu.fj(680));
			}
			for (int index = 0;index < chains.lhpnj;index++)
			{
				sinnl chain = chains[index];
				if (chain == null)
				{
					throw createError(mkjnf.vwbeq(eu.fj(590), new object[]{index}));
				}
				if (((System.Collections.Generic.IEnumerable<nhpjq>)chain).Any(certificate => certificate == null))
				{
					throw createError(mkjnf.vwbeq(eu.fj(631), new object[]{index}));
				}
				if (!chain.lzkcq.elfrz())
				{
					throw createError(mkjnf.vwbeq(eu.fj(547), new object[]{index}));
				}
			}
		}
		/// <summary>
		/// Reads the field rather than ehlsp, so the default verifier is not created just to be
		/// bypassed. With no custom verifier, the request's ngaws value is copied into syvnb;
		/// otherwise the work is handed to updzu.
		/// </summary>
		internal void fyuax(vufap request)
		{
			if (request == null)
			{
				throw new System.ArgumentNullException(eu.fj(1506));
			}
			if (verifier == null || (object)verifier == hophf.jxdmm)
			{
				request.syvnb = request.ngaws;
				return;
			}
			ehlsp.updzu(request);
		}
		public iutwj eujtp
		{
			get
			{
				return selectedMode;
			}
			// Each accepted value sets the matching ldose in mappedMode before selectedMode is
			// stored. An unknown value throws first, leaving both fields unchanged.
			set
			{
				switch (value)
				{
				case iutwj.aczfg:
				{
					mappedMode = ldose.mefkl;
					break;
				}

				case iutwj.bkdhz:
				{
					mappedMode = ldose.ezvdr;
					break;
				}

				case iutwj.ygkql:
				{
					mappedMode = ldose.muqtl;
					break;
				}

				default:
				{
					throw wnhxd.gxxzu(eu.fj(41337), value, eu.fj(50266));
				}
				}
				selectedMode = value;
			}
		}
		internal ldose wnuak
		{
			get
			{
				return mappedMode;
			}
		}
		internal muayh psegi
		{
			get
			{
				return provider;
			}
			set
			{
				provider = value;
			}
		}
		/// <summary>
		/// Bit 0x01 of rykyl disables the provider and returns null. Otherwise psegi is used,
		/// falling back to cpfbu.cxhub when it is null.
		/// </summary>
		internal muayh xfxyo()
		{
			if (((int)options & 0x01) != 0)
			{
				return null;
			}
			return psegi ?? cpfbu.cxhub;
		}
		/// <summary>
		/// Shared empty arrays used as null replacements; they have no elements, so sharing one
		/// instance has no effect on callers.
		/// </summary>
		internal static readonly sinnl[] uvtmc = new sinnl[0];
		internal static readonly string[] honzb = new string[0];
	}
}
