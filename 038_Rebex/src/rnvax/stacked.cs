/*
 * Keeps a process-wide registry of asymmetric algorithm entries (opvue). Each entry pairs an rblve
 * definition and ykswx parameters with a bspvk factory that builds a pkjwf for it. The static
 * constructor fills the registry through intiu only when ocgfo.bbkqv holds: 28 fixed entries by
 * name, an eight-pair two-way pairing table, and signature, encryption and key-exchange usage
 * sets. fnwmt returns a registered entry, or creates and registers one on the fly for names
 * starting with the RSA, DSA or Diffie-Hellman definition prefixes. Each entry reports its usages
 * by checking those shared sets, and its availability through ocgfo.bbkqv plus an optional
 * per-entry check.
 */
using rnvax;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace rnvax {
	/// <summary>
	/// Entries act as keys in pairedAlgorithms and as members of the usage sets, so the instance
	/// held in algorithmsByName is the one those tables must contain.
	/// </summary>
	internal class opvue {
		
		/// <summary>
		/// Maps full names to entries and stays null until intiu runs. Keys use the default
		/// case-sensitive string comparer, so names differing only in case become separate entries,
		/// even though fnwmt's prefix test ignores case.
		/// </summary>
		private static ConcurrentDictionary<string, opvue> algorithmsByName;
		/// <summary>
		/// Holds each of the eight pairs in both directions, so zojsi works from either side.
		/// </summary>
		private static ConcurrentDictionary<opvue, opvue> pairedAlgorithms;
		/// <summary>
		/// Holds one set per usage, each created on first access by the set properties; intiu
		/// replaces the dictionary with an empty one before any entries are added.
		/// </summary>
		private static ConcurrentDictionary<AlgorithmUsage, svboz<opvue>> usageSets;
		/// <summary>
		/// Invoked on every kvodc call, with this entry as the argument.
		/// </summary>
		private readonly Func<opvue, pkjwf> factory;
		/// <summary>
		/// Together with the two fields below, holds the delegate each usage property invokes;
		/// these query the shared usage sets through the rcxde.ekzsb results set up in the
		/// constructor.
		/// </summary>
		private readonly Func<bool> supportsKeyExchange;
		private readonly Func<bool> supportsSignature;
		private readonly Func<bool> supportsEncryption;
		/// <summary>
		/// Extra availability condition; the three-argument constructor supplies one that always
		/// returns true.
		/// </summary>
		private readonly Func<bool> isAvailable;
		private Lazy<mspyi> lazyDescriptor;
		private rblve definition;
		private ykswx parameters;
		
		/// <summary>
		/// Runs once, before first use of opvue; when ocgfo.bbkqv is false nothing is built and the
		/// static tables stay null.
		/// </summary>
		static opvue()
		{
			gfket();
		}
		
		/// <summary>
		/// Guarded entry to intiu. Calling it again rebuilds every table and drops names registered
		/// through fnwmt since the last build.
		/// </summary>
		public static void gfket()
		{
			if (!ocgfo.bbkqv) {
				return;
			}
			intiu();
		}
		
		public opvue(rblve definition, ykswx parameters, Func<opvue, pkjwf> factory) : 
				this(definition, parameters, factory, () => true)
		{
		}
		
		/// <summary>
		/// Rejects a null definition, parameters or factory; isAvailable is stored as given.
		/// </summary>
		public opvue(rblve definition, ykswx parameters, Func<opvue, pkjwf> factory, Func<bool> isAvailable)
		{
			if (definition == null) {
				throw new ArgumentNullException(ap.bk(55772));
			}
			if (parameters == null) {
				throw new ArgumentNullException(ap.bk(55744));
			}
			if (factory == null) {
				throw new ArgumentNullException(ap.bk(55752));
			}
			this.pwlgy = definition;
			zphat = parameters;
			this.factory = factory;
			// Binds the three instance membership checks, then replaces each with the result of
			// rcxde.ekzsb; the properties invoke only the replaced delegates.
			this.supportsSignature = new Func<bool>(IsSignatureAlgorithm);
			this.supportsKeyExchange = new Func<bool>(IsKeyExchangeAlgorithm);
			this.supportsEncryption = new Func<bool>(IsEncryptionAlgorithm);
			supportsKeyExchange = rcxde.ekzsb(supportsKeyExchange);
			supportsSignature = rcxde.ekzsb(supportsSignature);
			supportsEncryption = rcxde.ekzsb(supportsEncryption);
			this.isAvailable = isAvailable;
			// The descriptor is built from znmjb on the first read of ppzsi, not here.
			lazyDescriptor = new Lazy<mspyi>(new Func<mspyi>(CreateDescriptor));
		}
		
		/// <summary>
		/// True when this entry is found in the shared signature set; the two properties below do
		/// the same for the key-exchange and encryption sets.
		/// </summary>
		public bool renwh {
			get {
				return supportsSignature();
			}
		}
		
		public bool frobl {
			get {
				return supportsKeyExchange();
			}
		}
		
		public bool dgdse {
			get {
				return supportsEncryption();
			}
		}
		
		public mspyi ppzsi {
			get {
				return lazyDescriptor.Value;
			}
		}
		
		/// <summary>
		/// Whenever ocgfo.bbkqv is false this is false, and isAvailable is not called because
		/// &amp;&amp; short-circuits.
		/// </summary>
		public bool yttfu {
			get {
				return (
					ocgfo.bbkqv 
							&& isAvailable());
			}
		}
		
		public rblve pwlgy {
			get {
				return definition;
			}
			private set {
				definition = value;
			}
		}
		
		public ykswx zphat {
			get {
				return parameters;
			}
			private set {
				parameters = value;
			}
		}
		
		/// <summary>
		/// Comes from the definition's fzpgt and is also the only input to the lazy descriptor.
		/// </summary>
		public ufktg znmjb {
			get {
				return pwlgy.fzpgt;
			}
		}
		
		public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId qgmcb {
			get {
				return pwlgy.fxzsw;
			}
		}
		
		/// <summary>
		/// GetOrAdd creates an empty set for the usage on first access, once intiu has created
		/// usageSets.
		/// </summary>
		private static svboz<opvue> KeyExchangeAlgorithms {
			get {
				return usageSets.GetOrAdd(
						AlgorithmUsage.KeyExchange, 
						usage => new svboz<opvue>());
			}
		}
		
		private static svboz<opvue> SignatureAlgorithms {
			get {
				return usageSets.GetOrAdd(
						AlgorithmUsage.Signature, 
						usage => new svboz<opvue>());
			}
		}
		
		private static svboz<opvue> EncryptionAlgorithms {
			get {
				return usageSets.GetOrAdd(
						AlgorithmUsage.Encryption, 
						usage => new svboz<opvue>());
			}
		}
		
		/// <summary>
		/// A name already in algorithmsByName returns that instance with no side effects. An
		/// unknown name starting with ap.bk(740), in any letter case, is parsed by ykswx.luhvm and
		/// registered as an RSA entry. The prefixes are tested in the order 740, 736, 732. A name
		/// matching none of them, or whose parameters parse to null, returns null and registers
		/// nothing.
		/// </summary>
		public static opvue fnwmt(string name)
		{
			if (name == null) {
				throw new ArgumentNullException(ap.bk(55772));
			}
			// Returns null before touching the tables, which are null in this case.
			if (!ocgfo.bbkqv) {
				return null;
			}
			opvue existing = Find(name);
			if (existing != null) {
				return existing;
			}
			if (name.StartsWith(ap.bk(740), StringComparison.OrdinalIgnoreCase)) {
				return RegisterRsa(name);
			}
			if (name.StartsWith(ap.bk(736), StringComparison.OrdinalIgnoreCase)) {
				return RegisterDsa(name);
			}
			if (name.StartsWith(ap.bk(732), StringComparison.OrdinalIgnoreCase)) {
				return RegisterDiffieHellman(name);
			}
			return null;
		}
		
		/// <summary>
		/// Throws ArgumentNullException for a null key and ArgumentException when key.nculs() is
		/// true; both checks come before the ocgfo.bbkqv test.
		/// </summary>
		public static opvue uvqkw(edydp key)
		{
			if (key == null) {
				throw new ArgumentNullException(ap.bk(55741));
			}
			if (key.nculs()) {
				throw new ArgumentException(ap.bk(55741));
			}
			if (!ocgfo.bbkqv) {
				return null;
			}
			// Resolves the derived name like any other, so a key whose name is not yet registered
			// may be created and registered here.
			return fnwmt(GetName(key));
		}
		
		/// <summary>
		/// Returns null when this entry takes part in none of the pairs.
		/// </summary>
		public virtual opvue zojsi()
		{
			return GetPaired(this);
		}
		
		/// <summary>
		/// With the bspvk factories, each call returns a new pkjwf bound to this entry.
		/// </summary>
		public virtual pkjwf kvodc()
		{
			return factory(this);
		}
		
		public static void intiu()
		{
			// Created first, because registering an unknown name through fnwmt adds the new entry
			// to a usage set.
			usageSets = new ConcurrentDictionary<AlgorithmUsage, svboz<opvue>>();
			// Must run before the calls below, since they resolve names through fnwmt, whose Find
			// reads algorithmsByName.
			InitAlgorithms();
			InitPairs();
			InitKeyExchangeAlgorithms();
			InitSignatureAlgorithms();
			InitEncryptionAlgorithms();
		}
		
		public override string ToString()
		{
			return yvhib.ypdtm(ap.bk(55703), zphat, znmjb);
		}
		
		/// <summary>
		/// Lower-cases ssbtp with the invariant culture, so the name does not depend on the current
		/// culture. When jmrcx is set, ap.bk(55920) and then meuvs follow, each preceded by
		/// ap.bk(22694); otherwise jpuvb is appended directly.
		/// </summary>
		private static string GetName(edydp key)
		{
			return (key.jmrcx ? key.ssbtp.ToString().ToLowerInvariant() + ap.bk(22694) + ap.bk(55920) + ap.bk(22694) + key.meuvs : key.ssbtp.ToString().ToLowerInvariant() + key.jpuvb);
		}
		
		/// <summary>
		/// Uses the same definition values as the fixed RSA entries in InitAlgorithms, with a new
		/// rblve per call; only the parameters differ.
		/// </summary>
		private static opvue CreateRsa(ykswx parameters)
		{
			return new opvue(new rblve(
						ap.bk(740), 
						etujp.whqdq, 
						ufktg.zpvlw, 
						Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
					parameters, 
					bspvk.lqepo);
		}
		
		/// <summary>
		/// The fixed Diffie-Hellman entries share the single dh definition; this builds a separate
		/// rblve with identical values.
		/// </summary>
		private static opvue CreateDiffieHellman(ykswx parameters)
		{
			return new opvue(new rblve(
						ap.bk(732), 
						etujp.uchff, 
						ufktg.pfkpf, 
						Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman), 
					parameters, 
					bspvk.vgzkk);
		}
		
		private static opvue CreateDsa(ykswx parameters)
		{
			return new opvue(new rblve(
						ap.bk(736), 
						etujp.whqdq, 
						ufktg.qgakv, 
						Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), 
					parameters, 
					bspvk.uzimc);
		}
		
		/// <summary>
		/// A null result makes the Register methods return null without registering anything.
		/// </summary>
		private static ykswx ParseParameters(string name)
		{
			return ykswx.luhvm(name);
		}
		
		private static opvue RegisterRsa(string name)
		{
			ykswx parameters = ParseParameters(name);
			if (parameters == null) {
				return null;
			}
			opvue created = CreateRsa(parameters);
			// GetOrAdd keeps whichever instance reached the dictionary first. If another caller
			// registered the name meanwhile, the local entry is dropped and never added to a usage
			// set.
			opvue result = algorithmsByName.GetOrAdd(name, created);
			if (result != created) {
				return result;
			}
			// RSA entries join both the signature and encryption sets, as the fixed RSA entries do
			// in the Init methods.
			AddSignature(created);
			AddEncryption(created);
			return result;
		}
		
		private static opvue RegisterDsa(string name)
		{
			ykswx parameters = ParseParameters(name);
			if (parameters == null) {
				return null;
			}
			opvue created = CreateDsa(parameters);
			opvue result = algorithmsByName.GetOrAdd(name, created);
			if (result != created) {
				return result;
			}
			// DSA entries join only the signature set.
			AddSignature(created);
			return result;
		}
		
		private static opvue RegisterDiffieHellman(string name)
		{
			ykswx parameters = ParseParameters(name);
			if (parameters == null) {
				return null;
			}
			opvue created = CreateDiffieHellman(parameters);
			opvue result = algorithmsByName.GetOrAdd(name, created);
			if (result != created) {
				return result;
			}
			// Diffie-Hellman entries join only the key-exchange set.
			AddKeyExchange(created);
			return result;
		}
		
		private static void AddSignature(opvue algorithm)
		{
			SignatureAlgorithms.vqkeq(algorithm);
		}
		
		private static void AddEncryption(opvue algorithm)
		{
			EncryptionAlgorithms.vqkeq(algorithm);
		}
		
		private static void AddKeyExchange(opvue algorithm)
		{
			KeyExchangeAlgorithms.vqkeq(algorithm);
		}
		
		/// <summary>
		/// Returns null on a miss; the match is exact and case-sensitive.
		/// </summary>
		private static opvue Find(string name)
		{
			opvue algorithm;
			algorithmsByName.TryGetValue(name, out algorithm);
			return algorithm;
		}
		
		/// <summary>
		/// All six names are fixed entries that InitAlgorithms builds from the same prefix and
		/// fpybu values, so fnwmt returns the already registered instances.
		/// </summary>
		private static void InitEncryptionAlgorithms()
		{
			EncryptionAlgorithms.twvmz(new opvue[] {
						fnwmt(ap.bk(740) + fpybu.gdfhq.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.amreb.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.swrma.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.oaxew.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.sukkk.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.zwpiz.wyjfg.ToString())});
		}
		
		private static opvue GetPaired(opvue algorithm)
		{
			if (algorithm == null) {
				throw new ArgumentNullException(ap.bk(55931));
			}
			opvue paired;
			pairedAlgorithms.TryGetValue(algorithm, out paired);
			return paired;
		}
		
		/// <summary>
		/// Hands 16 entries to twvmz: the eight ECDsa names that are the pair values in InitPairs,
		/// six RSA names and two DSA names.
		/// </summary>
		private static void InitSignatureAlgorithms()
		{
			SignatureAlgorithms.twvmz(new opvue[] {
						fnwmt(ap.bk(779)), 
						fnwmt(ap.bk(979)), 
						fnwmt(ap.bk(955)), 
						fnwmt(ap.bk(3126)), 
						fnwmt(ap.bk(3115)), 
						fnwmt(ap.bk(3072)), 
						fnwmt(ap.bk(655)), 
						fnwmt(ap.bk(740) + fpybu.gdfhq.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.amreb.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.swrma.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.oaxew.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.sukkk.wyjfg.ToString()), 
						fnwmt(ap.bk(740) + fpybu.zwpiz.wyjfg.ToString()), 
						fnwmt(ap.bk(736) + fpybu.gdfhq.wyjfg.ToString()), 
						fnwmt(ap.bk(736) + fpybu.amreb.wyjfg.ToString()), 
						fnwmt(ap.bk(55912))});
		}
		
		/// <summary>
		/// Hands 12 entries to twvmz: the eight ECDH names that are the pair keys in InitPairs and
		/// four Diffie-Hellman names.
		/// </summary>
		private static void InitKeyExchangeAlgorithms()
		{
			KeyExchangeAlgorithms.twvmz(new opvue[] {
						fnwmt(ap.bk(3199)), 
						fnwmt(ap.bk(3180)), 
						fnwmt(ap.bk(3161)), 
						fnwmt(ap.bk(3293)), 
						fnwmt(ap.bk(3251)), 
						fnwmt(ap.bk(3241)), 
						fnwmt(ap.bk(899)), 
						fnwmt(ap.bk(660)), 
						fnwmt(ap.bk(732) + fpybu.gdfhq.wyjfg.ToString()), 
						fnwmt(ap.bk(732) + fpybu.amreb.wyjfg.ToString()), 
						fnwmt(ap.bk(732) + fpybu.swrma.wyjfg.ToString()), 
						fnwmt(ap.bk(732) + fpybu.oaxew.wyjfg.ToString())});
		}
		
		/// <summary>
		/// Each pair links an ECDH entry to the ECDsa entry built with the same fpybu value and
		/// matching group. For example, ap.bk(3199), built with etujp.uchff and fpybu.rhmyd, pairs
		/// with ap.bk(779), built with etujp.tpunf and fpybu.rhmyd.
		/// </summary>
		private static void InitPairs()
		{
			// fnwmt resolves each name to the instance held in algorithmsByName. If a name
			// resolved to null, the Dictionary initializer would throw on the null key.
			ConcurrentDictionary<opvue, opvue> pairs = new ConcurrentDictionary<opvue, opvue>(
					new Dictionary<opvue, opvue>() {
						{ fnwmt(ap.bk(3199)), fnwmt(ap.bk(779)) },
						{ fnwmt(ap.bk(3180)), fnwmt(ap.bk(979)) },
						{ fnwmt(ap.bk(3161)), fnwmt(ap.bk(955)) },
						{ fnwmt(ap.bk(3293)), fnwmt(ap.bk(3126)) },
						{ fnwmt(ap.bk(3251)), fnwmt(ap.bk(3115)) },
						{ fnwmt(ap.bk(3241)), fnwmt(ap.bk(3072)) },
						{ fnwmt(ap.bk(899)), fnwmt(ap.bk(655)) },
						{ fnwmt(ap.bk(660)), fnwmt(ap.bk(55912)) }});
			// Reversals are collected first because a ConcurrentDictionary enumerator can see
			// entries added during the loop. Reversing an added entry again would try to add a key
			// that already exists.
			List<KeyValuePair<opvue, opvue>> reversed = new List<KeyValuePair<opvue, opvue>>();
			foreach (KeyValuePair<opvue, opvue> pair in pairs) {
				reversed.Add(new KeyValuePair<opvue, opvue>(pair.Value, pair.Key));
			}
			// ICollection.Add throws on an existing key, so no entry may appear as both a key and
			// a value. Afterwards the table holds 16 entries.
			reversed.ForEach(pair => ((ICollection<KeyValuePair<opvue, opvue>>)pairs).Add(pair));
			// Published only after both directions are in place.
			opvue.pairedAlgorithms = pairs;
		}
		
		/// <summary>
		/// Builds 16 elliptic-curve definitions plus one Diffie-Hellman definition, then the 28
		/// named entries; a duplicate key would make the Dictionary initializer throw.
		/// </summary>
		private static void InitAlgorithms()
		{
			// ECDH definitions use etujp.uchff or etujp.ymfkc and ECDsa definitions use tpunf or
			// liwsr; each has its own ufktg value.
			rblve ecdh1 = new rblve(
					ap.bk(3199), 
					etujp.uchff, 
					ufktg.rumys, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdh2 = new rblve(
					ap.bk(3180), 
					etujp.uchff, 
					ufktg.sonys, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdh3 = new rblve(
					ap.bk(3161), 
					etujp.uchff, 
					ufktg.hfcat, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdsa1 = new rblve(
					ap.bk(779), 
					etujp.tpunf, 
					ufktg.kxuws, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdsa2 = new rblve(
					ap.bk(979), 
					etujp.tpunf, 
					ufktg.bmsyj, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdsa3 = new rblve(
					ap.bk(955), 
					etujp.tpunf, 
					ufktg.iicnw, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdh4 = new rblve(
					ap.bk(3293), 
					etujp.ymfkc, 
					ufktg.bppgz, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdh5 = new rblve(
					ap.bk(3251), 
					etujp.ymfkc, 
					ufktg.icbvh, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdh6 = new rblve(
					ap.bk(3241), 
					etujp.ymfkc, 
					ufktg.aanis, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdh7 = new rblve(
					ap.bk(660), 
					etujp.ymfkc, 
					ufktg.jfmuz, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdsa4 = new rblve(
					ap.bk(3126), 
					etujp.liwsr, 
					ufktg.frrbn, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdsa5 = new rblve(
					ap.bk(3115), 
					etujp.liwsr, 
					ufktg.baabq, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdsa6 = new rblve(
					ap.bk(3072), 
					etujp.liwsr, 
					ufktg.njkmx, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdh8 = new rblve(
					ap.bk(899), 
					etujp.ymfkc, 
					ufktg.dpsxn, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH);
			rblve ecdsa7 = new rblve(
					ap.bk(655), 
					etujp.liwsr, 
					ufktg.jieka, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			rblve ecdsa8 = new rblve(
					ap.bk(55912), 
					etujp.liwsr, 
					ufktg.uotke, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa);
			// Shared by all four fixed Diffie-Hellman entries.
			rblve dh = new rblve(
					ap.bk(732), 
					etujp.uchff, 
					ufktg.pfkpf, 
					Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman);
			// Elliptic-curve entries are keyed by their definition's name and get parameters from
			// ykswx.jbpcc. Those in the ymfkc and liwsr groups carry IsExtraCurveAvailable, except
			// ap.bk(660) and ap.bk(55912), which carry IsModernCurveAvailable. RSA, DSA and
			// Diffie-Hellman entries are keyed by prefix plus fpybu.X.wyjfg, with parameters built
			// by oeihg, fqhyw or xjdzs from that same X. This is the form fnwmt's prefix branches
			// accept.
			algorithmsByName = new ConcurrentDictionary<string, opvue>(
					new Dictionary<string, opvue>() {
						{
						ap.bk(3199), 
						new opvue(
								ecdh1, 
								ykswx.jbpcc(ecdh1, fpybu.rhmyd), 
								bspvk.gujcs)
						},
						{
						ap.bk(3180), 
						new opvue(
								ecdh2, 
								ykswx.jbpcc(ecdh2, fpybu.jvlgq), 
								bspvk.gujcs)
						},
						{
						ap.bk(3161), 
						new opvue(
								ecdh3, 
								ykswx.jbpcc(ecdh3, fpybu.eogwc), 
								bspvk.gujcs)
						},
						{
						ap.bk(779), 
						new opvue(
								ecdsa1, 
								ykswx.jbpcc(ecdsa1, fpybu.rhmyd), 
								bspvk.xxmsd)
						},
						{
						ap.bk(979), 
						new opvue(
								ecdsa2, 
								ykswx.jbpcc(ecdsa2, fpybu.jvlgq), 
								bspvk.xxmsd)
						},
						{
						ap.bk(955), 
						new opvue(
								ecdsa3, 
								ykswx.jbpcc(ecdsa3, fpybu.eogwc), 
								bspvk.xxmsd)
						},
						{
						ap.bk(3293), 
						new opvue(
								ecdh4, 
								ykswx.jbpcc(ecdh4, fpybu.rhmyd), 
								bspvk.gujcs, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(3251), 
						new opvue(
								ecdh5, 
								ykswx.jbpcc(ecdh5, fpybu.jvlgq), 
								bspvk.gujcs, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(3241), 
						new opvue(
								ecdh6, 
								ykswx.jbpcc(ecdh6, fpybu.gdfhq), 
								bspvk.gujcs, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(3126), 
						new opvue(
								ecdsa4, 
								ykswx.jbpcc(ecdsa4, fpybu.rhmyd), 
								bspvk.xxmsd, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(3115), 
						new opvue(
								ecdsa5, 
								ykswx.jbpcc(ecdsa5, fpybu.jvlgq), 
								bspvk.xxmsd, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(3072), 
						new opvue(
								ecdsa6, 
								ykswx.jbpcc(ecdsa6, fpybu.gdfhq), 
								bspvk.xxmsd, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(899), 
						new opvue(
								ecdh8, 
								ykswx.jbpcc(ecdh8, fpybu.rhmyd), 
								bspvk.gujcs, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(655), 
						new opvue(
								ecdsa7, 
								ykswx.jbpcc(ecdsa7, fpybu.rhmyd), 
								bspvk.xxmsd, 
								new Func<bool>(IsExtraCurveAvailable))
						},
						{
						ap.bk(740) + fpybu.gdfhq.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(740), 
										etujp.whqdq, 
										ufktg.zpvlw, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
								ykswx.oeihg(fpybu.gdfhq), 
								bspvk.lqepo)
						},
						{
						ap.bk(740) + fpybu.amreb.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(740), 
										etujp.whqdq, 
										ufktg.zpvlw, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
								ykswx.oeihg(fpybu.amreb), 
								bspvk.lqepo)
						},
						{
						ap.bk(740) + fpybu.swrma.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(740), 
										etujp.whqdq, 
										ufktg.zpvlw, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
								ykswx.oeihg(fpybu.swrma), 
								bspvk.lqepo)
						},
						{
						ap.bk(740) + fpybu.oaxew.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(740), 
										etujp.whqdq, 
										ufktg.zpvlw, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
								ykswx.oeihg(fpybu.oaxew), 
								bspvk.lqepo)
						},
						{
						ap.bk(740) + fpybu.sukkk.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(740), 
										etujp.whqdq, 
										ufktg.zpvlw, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
								ykswx.oeihg(fpybu.sukkk), 
								bspvk.lqepo)
						},
						{
						ap.bk(740) + fpybu.zwpiz.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(740), 
										etujp.whqdq, 
										ufktg.zpvlw, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA), 
								ykswx.oeihg(fpybu.zwpiz), 
								bspvk.lqepo)
						},
						{
						ap.bk(736) + fpybu.gdfhq.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(736), 
										etujp.whqdq, 
										ufktg.qgakv, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), 
								ykswx.fqhyw(fpybu.gdfhq), 
								bspvk.uzimc)
						},
						{
						ap.bk(736) + fpybu.amreb.wyjfg.ToString(), 
						new opvue(
								new rblve(
										ap.bk(736), 
										etujp.whqdq, 
										ufktg.qgakv, 
										Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), 
								ykswx.fqhyw(fpybu.amreb), 
								bspvk.uzimc)
						},
						{
						ap.bk(55912), 
						new opvue(ecdsa8, ykswx.jbpcc(ecdsa8, fpybu.zfrzd), bspvk.xxmsd, new Func<bool>(IsModernCurveAvailable))
						},
						{
						ap.bk(660), 
						new opvue(ecdh7, ykswx.jbpcc(ecdh7, fpybu.zfrzd), bspvk.gujcs, new Func<bool>(IsModernCurveAvailable))
						},
						{
						ap.bk(732) + fpybu.gdfhq.wyjfg.ToString(), 
						new opvue(
								dh, 
								ykswx.xjdzs(dh, fpybu.gdfhq), 
								bspvk.vgzkk)
						},
						{
						ap.bk(732) + fpybu.amreb.wyjfg.ToString(), 
						new opvue(
								dh, 
								ykswx.xjdzs(dh, fpybu.amreb), 
								bspvk.vgzkk)
						},
						{
						ap.bk(732) + fpybu.swrma.wyjfg.ToString(), 
						new opvue(
								dh, 
								ykswx.xjdzs(dh, fpybu.swrma), 
								bspvk.vgzkk)
						},
						{
						ap.bk(732) + fpybu.oaxew.wyjfg.ToString(), 
						new opvue(
								dh, 
								ykswx.xjdzs(dh, fpybu.oaxew), 
								bspvk.vgzkk)
						}});
		}
		
		/// <summary>
		/// cjkdv.kcpdh is evaluated only when ocgfo.pkyyn is false.
		/// </summary>
		private static bool IsExtraCurveAvailable()
		{
			return (
					!ocgfo.pkyyn 
							&& cjkdv.kcpdh());
		}
		
		/// <summary>
		/// cjkdv.xbiql is evaluated only when ocgfo.pkyyn is false.
		/// </summary>
		private static bool IsModernCurveAvailable()
		{
			return (
					!ocgfo.pkyyn 
							&& cjkdv.xbiql());
		}
		
		/// <summary>
		/// Checks the shared signature set through zwuwl; an entry dropped after losing the
		/// GetOrAdd race never reaches a set.
		/// </summary>
		private bool IsSignatureAlgorithm()
		{
			return SignatureAlgorithms.zwuwl(this);
		}
		
		private bool IsKeyExchangeAlgorithm()
		{
			return KeyExchangeAlgorithms.zwuwl(this);
		}
		
		private bool IsEncryptionAlgorithm()
		{
			return EncryptionAlgorithms.zwuwl(this);
		}
		
		/// <summary>
		/// Invoked at most once, through lazyDescriptor.
		/// </summary>
		private mspyi CreateDescriptor()
		{
			return new mspyi(znmjb);
		}
		
		/// <summary>
		/// Keys of usageSets; the set properties use Signature, Encryption and KeyExchange.
		/// </summary>
		private enum AlgorithmUsage {
			
			None = 0,
			
			Signature = 1,
			
			Encryption = 2,
			
			KeyExchange = 3,
		}
	}
	
	/// <summary>
	/// Supplies the factory delegates opvue entries use; each factory wraps the entry in a new
	/// pkjwf implementation chosen per algorithm kind.
	/// </summary>
	internal static class bspvk {
		
		/// <summary>
		/// Keyed by ufktg kobeq strings; for each listed value, the factory matches the one paired
		/// with that ufktg value in opvue's InitAlgorithms and Create methods.
		/// </summary>
		private static Dictionary<string, Func<opvue, pkjwf>> factoriesByName;
		
		/// <summary>
		/// Two listed ufktg values with equal kobeq strings would make this initializer throw
		/// during type initialization.
		/// </summary>
		static bspvk()
		{
			factoriesByName = new Dictionary<string, Func<opvue, pkjwf>>() {
				{ ufktg.qgakv.kobeq, uzimc },
				{
				ufktg.bppgz.kobeq, 
				gujcs
				},
				{
				ufktg.icbvh.kobeq, 
				gujcs
				},
				{
				ufktg.aanis.kobeq, 
				gujcs
				},
				{
				ufktg.frrbn.kobeq, 
				xxmsd
				},
				{
				ufktg.baabq.kobeq, 
				xxmsd
				},
				{
				ufktg.njkmx.kobeq, 
				xxmsd
				},
				{
				ufktg.rumys.kobeq, 
				gujcs
				},
				{
				ufktg.sonys.kobeq, 
				gujcs
				},
				{
				ufktg.hfcat.kobeq, 
				gujcs
				},
				{
				ufktg.kxuws.kobeq, 
				xxmsd
				},
				{
				ufktg.bmsyj.kobeq, 
				xxmsd
				},
				{
				ufktg.iicnw.kobeq, 
				xxmsd
				},
				{
				ufktg.dpsxn.kobeq, 
				gujcs
				},
				{
				ufktg.zpvlw.kobeq, 
				lqepo
				},
				{
				ufktg.pfkpf.kobeq, 
				vgzkk
				}};
		}
		
		/// <summary>
		/// Each property returns a new delegate per read; delegates to the same static method still
		/// compare equal.
		/// </summary>
		public static Func<opvue, pkjwf> vgzkk {
			get {
				return new Func<opvue, pkjwf>(CreateDiffieHellman);
			}
		}
		
		public static Func<opvue, pkjwf> lqepo {
			get {
				return new Func<opvue, pkjwf>(CreateRsa);
			}
		}
		
		public static Func<opvue, pkjwf> uzimc {
			get {
				return new Func<opvue, pkjwf>(CreateDsa);
			}
		}
		
		public static Func<opvue, pkjwf> xxmsd {
			get {
				return new Func<opvue, pkjwf>(CreateEcdsa);
			}
		}
		
		public static Func<opvue, pkjwf> gujcs {
			get {
				return new Func<opvue, pkjwf>(CreateEcdh);
			}
		}
		
		/// <summary>
		/// Each factory returns a new object per call and passes the entry on to its constructor.
		/// </summary>
		private static pkjwf CreateEcdh(opvue algorithm)
		{
			return new bqcsf(algorithm);
		}
		
		private static pkjwf CreateEcdsa(opvue algorithm)
		{
			return new nrgur(algorithm);
		}
		
		private static pkjwf CreateDsa(opvue algorithm)
		{
			return new nvnap(algorithm);
		}
		
		private static pkjwf CreateRsa(opvue algorithm)
		{
			return new ihvgn(algorithm);
		}
		
		private static pkjwf CreateDiffieHellman(opvue algorithm)
		{
			return new hhtza(algorithm);
		}
	}
}
