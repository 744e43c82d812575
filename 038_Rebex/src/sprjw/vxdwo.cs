/*
 * Describes asymmetric algorithms (RSA, DSA, Diffie-Hellman, ECDH, ECDSA) and keeps a static
 * registry of them keyed by complex name such as ecdh-sha2-nistp256. Through gjosu and ojkkt, the
 * static constructor fills the registry, the ECDH/ECDSA counterpart map and the signature,
 * encryption and key-exchange families, but only when CryptoHelper.unfnf is true; otherwise ryufq
 * and rjcpb return null. ryufq resolves a name from the registry or, for rsa, dsa and dh prefixes,
 * parses it into a new descriptor that is cached and added to its families. Each descriptor
 * creates its algorithm object through the kvqly factory it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rebex.Security.Cryptography;

namespace sprjw {
  internal partial class vxdwo {
    /// <summary>
    /// Registry of descriptors by complex name; InitDescriptors seeds it and the Parse methods add
    /// to it.
    /// </summary>
    private static oodqo<string, vxdwo> descriptorsByName;
    /// <summary>
    /// Maps each ECDH descriptor to the ECDSA descriptor on the same curve and back again; it is
    /// read by qyjda.
    /// </summary>
    private static oodqo<vxdwo, vxdwo> counterparts;
    /// <summary>
    /// Membership sets per family kind; the family properties create an empty set the first time a
    /// kind is asked for.
    /// </summary>
    private static oodqo<FamilyKind, xfrdz<vxdwo>> families;

    private readonly Func<vxdwo, sgfqi> algorithmFactory;
    private readonly Func<bool> isKeyExchangeFunc;
    private readonly Func<bool> isSignatureFunc;
    private readonly Func<bool> isEncryptionFunc;
    private readonly Func<bool> supportedFunc;

    /// <summary>
    /// Built with a factory that makes a uvgpc from this descriptor's dwuha; gveqd reads it through
    /// oqgpl.
    /// </summary>
    private ntufc<uvgpc> hashInfo;

    private xsdfj complexNameValue;
    private uvutx keyInfoValue;

    /// <summary>
    /// Fills every static table when the type is first used, as long as CryptoHelper.unfnf holds at
    /// that moment.
    /// </summary>
    static vxdwo() {
      gjosu();
    }

    /// <summary>
    /// When unfnf is false this does nothing, so the static tables stay unset and the lookups that
    /// check unfnf return null before touching them.
    /// </summary>
    public static void gjosu() {
      if (CryptoHelper.unfnf) {
        ojkkt();
      }
    }

    /// <summary>
    /// The three family checks are bound to instance methods, so membership is looked up in the
    /// static families when asked, not fixed at construction. isSupportedFunc is stored as given
    /// and is only consulted by jugsd.
    /// </summary>
    public vxdwo(xsdfj complexName, uvutx keyInfo, Func<vxdwo, sgfqi> algFactory, Func<bool> isSupportedFunc) {
      if (complexName == null) {
        throw new ArgumentNullException("complexName");
      }
      if (keyInfo == null) {
        throw new ArgumentNullException("keyInfo");
      }
      if (algFactory == null) {
        throw new ArgumentNullException("algFactory");
      }
      this.fgcwc = complexName;
      this.pcsbf = keyInfo;
      this.algorithmFactory = algFactory;
      this.isSignatureFunc = this.IsInSignatureFamily;
      this.isKeyExchangeFunc = this.IsInKeyExchangeFamily;
      this.isEncryptionFunc = this.IsInEncryptionFamily;
      // Each family check is passed through muzac.cjkoc before being stored; vvekt, wyqhg and
      // qaihl call the stored result.
      this.isKeyExchangeFunc = muzac.cjkoc<bool>(this.isKeyExchangeFunc);
      this.isSignatureFunc = muzac.cjkoc<bool>(this.isSignatureFunc);
      this.isEncryptionFunc = muzac.cjkoc<bool>(this.isEncryptionFunc);
      this.supportedFunc = isSupportedFunc;

      this.hashInfo = new ntufc<uvgpc>(() => new uvgpc(this.dwuha)
      , xdnpm.gpbgr);
    }

    public bool vvekt {
      get {
        return this.isSignatureFunc();
      }
    }

    public bool wyqhg {
      get {
        return this.isKeyExchangeFunc();
      }
    }

    public bool qaihl {
      get {
        return this.isEncryptionFunc();
      }
    }

    public uvgpc gveqd {
      get {
        return this.hashInfo.oqgpl;
      }
    }

    /// <summary>
    /// False whenever unfnf is false, and then supportedFunc is not called at all because
    /// &amp;&amp; short-circuits. Otherwise supportedFunc runs on every read, so a change to a flag
    /// it checks takes effect at once.
    /// </summary>
    public bool jugsd {
      get {
        return CryptoHelper.unfnf && this.supportedFunc();
      }
    }

    public xsdfj fgcwc {
      get { return this.complexNameValue; }
      private set { this.complexNameValue = value; }
    }

    public uvutx pcsbf {
      get { return this.keyInfoValue; }
      private set { this.keyInfoValue = value; }
    }

    public ddtrs dwuha {
      get {
        return this.fgcwc.quwqb;
      }
    }

    public AsymmetricKeyAlgorithmId umvef {
      get {
        return this.fgcwc.uwxry;
      }
    }

    /// <summary>
    /// The three family properties differ only in their FamilyKind key.
    /// </summary>
    private static xfrdz<vxdwo> KeyExchangeFamily {
      get {
        return families.ubkiq(FamilyKind.KeyExchange, kind => new xfrdz<vxdwo>());
      }
    }

    private static xfrdz<vxdwo> SignatureFamily {
      get {
        return families.ubkiq(FamilyKind.Signature, kind => new xfrdz<vxdwo>());
      }
    }

    private static xfrdz<vxdwo> EncryptionFamily {
      get {
        return families.ubkiq(FamilyKind.Encryption, kind => new xfrdz<vxdwo>());
      }
    }

    /// <summary>
    /// Lookup order: the cache by exact name first, then a parse chosen by a case-insensitive
    /// prefix. A name that is neither cached nor prefixed rsa, dsa or dh, such as an unregistered
    /// ecdh-... name, yields null.
    /// </summary>
    public static vxdwo ryufq(string complexName) {
      if (complexName == null) {
        throw new ArgumentNullException("complexName");
      }
      // Without this check the static tables would be unset, because ojkkt only runs when unfnf is
      // true.
      if (!CryptoHelper.unfnf) {
        return null;
      }

      vxdwo alg = FindCached(complexName);
      if (alg != null) {
        return alg;
      }

      if (complexName.StartsWith("rsa", StringComparison.OrdinalIgnoreCase)) {
        return ParseRsa(complexName);
      }
      else if (complexName.StartsWith("dsa", StringComparison.OrdinalIgnoreCase)) {
        return ParseDsa(complexName);
      }
      else if (complexName.StartsWith("dh", StringComparison.OrdinalIgnoreCase)) {
        return ParseDh(complexName);
      }

      return null;
    }

    /// <summary>
    /// Rejects traits for which njztg() is true, then resolves them through the same name lookup as
    /// ryufq.
    /// </summary>
    public static vxdwo rjcpb(puywo bCryptAlgorithmTraits) {
      if (bCryptAlgorithmTraits == null) {
        throw new ArgumentNullException("bCryptAlgorithmTraits");
      }
      if (bCryptAlgorithmTraits.njztg()) {
        throw new ArgumentException("bCryptAlgorithmTraits");
      }
      if (!CryptoHelper.unfnf) {
        return null;
      }

      return ryufq(GetAlgorithmName(bCryptAlgorithmTraits));
    }

    /// <summary>
    /// Returns the same-curve ECDH or ECDSA partner, or null for RSA, DSA and DH, which have no
    /// entry in counterparts.
    /// </summary>
    public virtual vxdwo qyjda() {
      return FindCounterpart(this);
    }

    /// <summary>
    /// Each call produces a new algorithm object, since the kvqly lambdas construct one per call.
    /// </summary>
    public virtual sgfqi ghihv() {
      return this.algorithmFactory(this);
    }

    /// <summary>
    /// Replaces families first because the Parse methods add through it. The calls must stay in
    /// this order: the counterpart and family steps resolve names through ryufq, which finds them
    /// only after InitDescriptors has filled descriptorsByName.
    /// </summary>
    public static void ojkkt() {
      families = new oodqo<FamilyKind, xfrdz<vxdwo>>();
      {
        InitDescriptors();
        InitCounterparts();
        InitKeyExchangeFamily();
        InitSignatureFamily();
        InitEncryptionFamily();
      }
    }

    public override string ToString() {
      return vngqs.eudzf("KeyInfo: {0}, BCryptAlgorithmName: {1}", this.pcsbf, this.dwuha);
    }

    /// <summary>
    /// Builds the registry key from the traits. For example, if rwcru prints as ECDH, micsg is true
    /// and xouvs is nistp256, the result is ecdh-sha2-nistp256, which matches a seeded entry.
    /// </summary>
    private static string GetAlgorithmName(puywo bCryptAlgorithmTraits) {
      string hashAlgorithmName;
      if (bCryptAlgorithmTraits.micsg) {
        // Without micsg, the lowercased rwcru is joined directly to zzagt with no separator.
        hashAlgorithmName = bCryptAlgorithmTraits.rwcru.ToString().ToLowerInvariant() + "-" + "sha2" + "-" + bCryptAlgorithmTraits.xouvs;
      }
      else {
        hashAlgorithmName = bCryptAlgorithmTraits.rwcru.ToString().ToLowerInvariant() + bCryptAlgorithmTraits.zzagt;
      }

      return hashAlgorithmName;
    }

    /// <summary>
    /// The three Create methods build the same descriptor shapes as the rsa, dh and dsa entries in
    /// InitDescriptors, each paired with the matching kvqly factory.
    /// </summary>
    private static vxdwo CreateRsaDescriptor(uvutx keyInfo) {
      return new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), keyInfo, kvqly.rrefd);
    }

    private static vxdwo CreateDhDescriptor(uvutx keyInfo) {
      return new vxdwo(new xsdfj("dh", wzznq.bdrkx, ddtrs.tdrrg, AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, kvqly.morow);
    }

    private static vxdwo CreateDsaDescriptor(uvutx keyInfo) {
      return new vxdwo(new xsdfj("dsa", wzznq.tirpd, ddtrs.tqboh, AsymmetricKeyAlgorithmId.DSA), keyInfo, kvqly.utecd);
    }


    // Complex parsers

    private static uvutx ParseKeyInfo(string complexName) {
      // A null result means the name could not be parsed, and the Parse callers then return null
      // without caching anything.
      return uvutx.qbkjz(complexName);
    }

    private static vxdwo ParseRsa(string complexName) {
      var keyInfo = ParseKeyInfo(complexName);
      if (keyInfo == null) {
        return null;
      }

      var newDescriptor = CreateRsaDescriptor(keyInfo);
      // xslpa hands back the descriptor stored under the name; if that is not the one just built,
      // an entry already existed, so it is returned and the families are left unchanged. Family
      // registration therefore happens only for a descriptor that was actually stored.
      var cachedDescriptor = descriptorsByName.xslpa(complexName, newDescriptor);
      if (cachedDescriptor != newDescriptor) {
        return cachedDescriptor;
      }

      // RSA is added to both the signature and the encryption family.
      AddToSignatureFamily(newDescriptor);
      AddToEncryptionFamily(newDescriptor);

      return cachedDescriptor;
    }

    /// <summary>
    /// DSA joins only the signature family.
    /// </summary>
    private static vxdwo ParseDsa(string complexName) {
      var keyInfo = ParseKeyInfo(complexName);
      if (keyInfo == null) {
        return null;
      }

      var newDescriptor = CreateDsaDescriptor(keyInfo);
      var cachedDescriptor = descriptorsByName.xslpa(complexName, newDescriptor);
      if (cachedDescriptor != newDescriptor) {
        return cachedDescriptor;
      }

      AddToSignatureFamily(newDescriptor);

      return cachedDescriptor;
    }

    /// <summary>
    /// DH joins only the key-exchange family.
    /// </summary>
    private static vxdwo ParseDh(string complexName) {
      var keyInfo = ParseKeyInfo(complexName);
      if (keyInfo == null) {
        return null;
      }

      var newDescriptor = CreateDhDescriptor(keyInfo);
      var cachedDescriptor = descriptorsByName.xslpa(complexName, newDescriptor);
      if (cachedDescriptor != newDescriptor) {
        return cachedDescriptor;
      }

      AddToKeyExchangeFamily(newDescriptor);

      return cachedDescriptor;
    }

    // Family selection

    private static void AddToSignatureFamily(vxdwo alg) {
      SignatureFamily.uawdm(alg);
    }

    private static void AddToEncryptionFamily(vxdwo alg) {
      EncryptionFamily.uawdm(alg);
    }

    private static void AddToKeyExchangeFamily(vxdwo alg) {
      KeyExchangeFamily.uawdm(alg);
    }


    /// <summary>
    /// Returns null when the name is absent, because TryGetValue leaves the out value at its
    /// default.
    /// </summary>
    private static vxdwo FindCached(string complexName) {
      descriptorsByName.TryGetValue(complexName, out var value);
      return value;
    }

    /// <summary>
    /// All six RSA names were seeded by InitDescriptors, so ryufq returns those cached instances
    /// here and no parse runs.
    /// </summary>
    private static void InitEncryptionFamily() {
      EncryptionFamily.cusms(
      new[] {
        ryufq("rsa" + zrxqg.mujwj.nqtxd),
        ryufq("rsa" + zrxqg.dgxxi.nqtxd),
        ryufq("rsa" + zrxqg.bqdxt.nqtxd),
        ryufq("rsa" + zrxqg.ralax.nqtxd),
        ryufq("rsa" + zrxqg.cwfsl.nqtxd),
        ryufq("rsa" + zrxqg.lrtxg.nqtxd),
      });
    }

    /// <summary>
    /// Null is rejected outright; an unknown descriptor yields null.
    /// </summary>
    private static vxdwo FindCounterpart(vxdwo originalDescriptor) {
      if (originalDescriptor == null) {
        throw new ArgumentNullException("originalDescriptor");
      }
      counterparts.TryGetValue(originalDescriptor, out var value);
      return value;
    }

    /// <summary>
    /// Seventeen entries: seven ECDSA curves, six RSA sizes, two DSA sizes and ECDSA on curve25519.
    /// Entries are added whether or not jugsd reports them as supported.
    /// </summary>
    private static void InitSignatureFamily() {
      SignatureFamily.cusms(
        new[] {
          ryufq("ecdsa-sha2-nistp256"),
          ryufq("ecdsa-sha2-nistp384"),
          ryufq("ecdsa-sha2-nistp521"),
          ryufq("ecdsa-sha2-brainpoolp256r1"),
          ryufq("ecdsa-sha2-brainpoolp384r1"),
          ryufq("ecdsa-sha2-brainpoolp512r1"),
          ryufq("ecdsa-sha2-secp256k1"),
          ryufq("rsa" + zrxqg.mujwj.nqtxd),
          ryufq("rsa" + zrxqg.dgxxi.nqtxd),
          ryufq("rsa" + zrxqg.bqdxt.nqtxd),
          ryufq("rsa" + zrxqg.ralax.nqtxd),
          ryufq("rsa" + zrxqg.cwfsl.nqtxd),
          ryufq("rsa" + zrxqg.lrtxg.nqtxd),
          ryufq("dsa" + zrxqg.mujwj.nqtxd),
          ryufq("dsa" + zrxqg.dgxxi.nqtxd),
          ryufq("ecdsa-sha2-curve25519")
        }
      );
    }

    /// <summary>
    /// Twelve entries: eight ECDH curves and four DH sizes.
    /// </summary>
    private static void InitKeyExchangeFamily() {
      KeyExchangeFamily.cusms(
        new[] {
          ryufq("ecdh-sha2-nistp256"),
          ryufq("ecdh-sha2-nistp384"),
          ryufq("ecdh-sha2-nistp521"),
          ryufq("ecdh-sha2-brainpoolp256r1"),
          ryufq("ecdh-sha2-brainpoolp384r1"),
          ryufq("ecdh-sha2-brainpoolp512r1"),
          ryufq("ecdh-sha2-secp256k1"),
          ryufq("ecdh-sha2-curve25519"),
          ryufq("dh" + zrxqg.mujwj.nqtxd),
          ryufq("dh" + zrxqg.dgxxi.nqtxd),
          ryufq("dh" + zrxqg.bqdxt.nqtxd),
          ryufq("dh" + zrxqg.ralax.nqtxd),
        }
      );
    }

    /// <summary>
    /// Each key and value resolves to the cached descriptor, so qyjda returns the same instances
    /// that ryufq hands out.
    /// </summary>
    private static void InitCounterparts() {
      counterparts = new oodqo<vxdwo, vxdwo>((IEnumerable<KeyValuePair<vxdwo, vxdwo>>)new Dictionary<vxdwo, vxdwo> {
          { ryufq("ecdh-sha2-nistp256"),           ryufq("ecdsa-sha2-nistp256") },
          { ryufq("ecdh-sha2-nistp384"),           ryufq("ecdsa-sha2-nistp384") },
          { ryufq("ecdh-sha2-nistp521"),           ryufq("ecdsa-sha2-nistp521") },
          { ryufq("ecdh-sha2-brainpoolp256r1"),    ryufq("ecdsa-sha2-brainpoolp256r1") },
          { ryufq("ecdh-sha2-brainpoolp384r1"),    ryufq("ecdsa-sha2-brainpoolp384r1") },
          { ryufq("ecdh-sha2-brainpoolp512r1"),    ryufq("ecdsa-sha2-brainpoolp512r1") },
          { ryufq("ecdh-sha2-secp256k1"),          ryufq("ecdsa-sha2-secp256k1") },
          { ryufq("ecdh-sha2-curve25519"),         ryufq("ecdsa-sha2-curve25519") }
      });

      // ToList materializes the reversed pairs before any Add, so counterparts is not changed
      // while it is being enumerated. The ECDH keys and the ECDSA values are disjoint, so each
      // reversed pair brings a new key.
      new List<KeyValuePair<vxdwo, vxdwo>>()
      .Concat(counterparts.Select(x => new KeyValuePair<vxdwo, vxdwo>(x.Value, x.Key)))
      .ToList()
      .ForEach(x => ((ICollection<KeyValuePair<vxdwo, vxdwo>>)counterparts).Add(x));
    }

    /// <summary>
    /// Seeds twenty-eight descriptors. Brainpool and secp256k1 curves report support through
    /// IsExtraCurveSupported, curve25519 through IsCurve25519Supported, and the rest use the
    /// constructor without a support check. If two keys were equal, this Dictionary initializer
    /// would throw during static initialization.
    /// </summary>
    private static void InitDescriptors() {
      var ecdhNistP256 = new xsdfj("ecdh-sha2-nistp256", wzznq.bdrkx, ddtrs.ldhcm, AsymmetricKeyAlgorithmId.ECDH);
      var ecdhNistP384 = new xsdfj("ecdh-sha2-nistp384", wzznq.bdrkx, ddtrs.xjalp, AsymmetricKeyAlgorithmId.ECDH);
      var ecdhNistP521 = new xsdfj("ecdh-sha2-nistp521", wzznq.bdrkx, ddtrs.excei, AsymmetricKeyAlgorithmId.ECDH);

      var ecdsaNistP256 = new xsdfj("ecdsa-sha2-nistp256", wzznq.uwzip, ddtrs.xvabk, AsymmetricKeyAlgorithmId.ECDsa);
      var ecdsaNistP384 = new xsdfj("ecdsa-sha2-nistp384", wzznq.uwzip, ddtrs.xlfpy, AsymmetricKeyAlgorithmId.ECDsa);
      var ecdsaNistP521 = new xsdfj("ecdsa-sha2-nistp521", wzznq.uwzip, ddtrs.djekg, AsymmetricKeyAlgorithmId.ECDsa);

      var ecdhBrainpoolp256r1 = new xsdfj("ecdh-sha2-brainpoolp256r1", wzznq.yohvh, ddtrs.luwhn, AsymmetricKeyAlgorithmId.ECDH);
      var ecdhBrainpoolp384r1 = new xsdfj("ecdh-sha2-brainpoolp384r1", wzznq.yohvh, ddtrs.kuhch, AsymmetricKeyAlgorithmId.ECDH);
      var ecdhBrainpoolp512r1 = new xsdfj("ecdh-sha2-brainpoolp512r1", wzznq.yohvh, ddtrs.vdahm, AsymmetricKeyAlgorithmId.ECDH);
      var ecdhCurve25519 = new xsdfj("ecdh-sha2-curve25519", wzznq.yohvh, ddtrs.gpqms, AsymmetricKeyAlgorithmId.ECDH);

      var ecdsaBrainpoolp256r1 = new xsdfj("ecdsa-sha2-brainpoolp256r1", wzznq.dfgyv, ddtrs.iwqwu, AsymmetricKeyAlgorithmId.ECDsa);
      var ecdsaBrainpoolp384r1 = new xsdfj("ecdsa-sha2-brainpoolp384r1", wzznq.dfgyv, ddtrs.cpaaf, AsymmetricKeyAlgorithmId.ECDsa);
      var ecdsaBrainpoolp512r1 = new xsdfj("ecdsa-sha2-brainpoolp512r1", wzznq.dfgyv, ddtrs.qdcdd, AsymmetricKeyAlgorithmId.ECDsa);

      var ecdhSecp256k1 = new xsdfj("ecdh-sha2-secp256k1", wzznq.yohvh, ddtrs.qitwp, AsymmetricKeyAlgorithmId.ECDH);
      var ecdsaSecp256k1 = new xsdfj("ecdsa-sha2-secp256k1", wzznq.dfgyv, ddtrs.vdcdf, AsymmetricKeyAlgorithmId.ECDsa);
      var ecdsaCurve25519 = new xsdfj("ecdsa-sha2-curve25519", wzznq.dfgyv, ddtrs.nwbdg, AsymmetricKeyAlgorithmId.ECDsa);

      // One xsdfj is shared by all four dh entries, while each rsa and dsa entry gets its own.
      var dh = new xsdfj("dh", wzznq.bdrkx, ddtrs.tdrrg, AsymmetricKeyAlgorithmId.DiffieHellman);

      descriptorsByName = new oodqo<string, vxdwo>((IEnumerable<KeyValuePair<string, vxdwo>>)new Dictionary<string, vxdwo> {
          { "ecdh-sha2-nistp256",         new vxdwo(ecdhNistP256, uvutx.exabi(ecdhNistP256, zrxqg.zlxnc), kvqly.chjon) },
          { "ecdh-sha2-nistp384",         new vxdwo(ecdhNistP384, uvutx.exabi(ecdhNistP384, zrxqg.dvnhr), kvqly.chjon) },
          { "ecdh-sha2-nistp521",         new vxdwo(ecdhNistP521, uvutx.exabi(ecdhNistP521, zrxqg.bwlgt), kvqly.chjon) },
          { "ecdsa-sha2-nistp256",        new vxdwo(ecdsaNistP256, uvutx.exabi(ecdsaNistP256, zrxqg.zlxnc), kvqly.delsw) },
          { "ecdsa-sha2-nistp384",        new vxdwo(ecdsaNistP384, uvutx.exabi(ecdsaNistP384, zrxqg.dvnhr), kvqly.delsw) },
          { "ecdsa-sha2-nistp521",        new vxdwo(ecdsaNistP521, uvutx.exabi(ecdsaNistP521, zrxqg.bwlgt), kvqly.delsw) },
          { "ecdh-sha2-brainpoolp256r1",  new vxdwo(ecdhBrainpoolp256r1, uvutx.exabi(ecdhBrainpoolp256r1, zrxqg.zlxnc), kvqly.chjon, IsExtraCurveSupported) },
          { "ecdh-sha2-brainpoolp384r1",  new vxdwo(ecdhBrainpoolp384r1, uvutx.exabi(ecdhBrainpoolp384r1, zrxqg.dvnhr), kvqly.chjon, IsExtraCurveSupported) },
          { "ecdh-sha2-brainpoolp512r1",  new vxdwo(ecdhBrainpoolp512r1, uvutx.exabi(ecdhBrainpoolp512r1, zrxqg.mujwj), kvqly.chjon, IsExtraCurveSupported) },
          { "ecdsa-sha2-brainpoolp256r1", new vxdwo(ecdsaBrainpoolp256r1, uvutx.exabi(ecdsaBrainpoolp256r1, zrxqg.zlxnc), kvqly.delsw, IsExtraCurveSupported) },
          { "ecdsa-sha2-brainpoolp384r1", new vxdwo(ecdsaBrainpoolp384r1, uvutx.exabi(ecdsaBrainpoolp384r1, zrxqg.dvnhr), kvqly.delsw, IsExtraCurveSupported) },
          { "ecdsa-sha2-brainpoolp512r1", new vxdwo(ecdsaBrainpoolp512r1, uvutx.exabi(ecdsaBrainpoolp512r1, zrxqg.mujwj), kvqly.delsw, IsExtraCurveSupported) },
          { "ecdh-sha2-secp256k1",        new vxdwo(ecdhSecp256k1, uvutx.exabi(ecdhSecp256k1, zrxqg.zlxnc), kvqly.chjon, IsExtraCurveSupported) },
          { "ecdsa-sha2-secp256k1",       new vxdwo(ecdsaSecp256k1, uvutx.exabi(ecdsaSecp256k1, zrxqg.zlxnc), kvqly.delsw, IsExtraCurveSupported) },
          { "rsa" + zrxqg.mujwj.nqtxd,    new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), uvutx.lpyeh(zrxqg.mujwj), kvqly.rrefd) },
          { "rsa" + zrxqg.dgxxi.nqtxd,    new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), uvutx.lpyeh(zrxqg.dgxxi), kvqly.rrefd) },
          { "rsa" + zrxqg.bqdxt.nqtxd,    new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), uvutx.lpyeh(zrxqg.bqdxt), kvqly.rrefd) },
          { "rsa" + zrxqg.ralax.nqtxd,    new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), uvutx.lpyeh(zrxqg.ralax), kvqly.rrefd) },
          { "rsa" + zrxqg.cwfsl.nqtxd,    new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), uvutx.lpyeh(zrxqg.cwfsl), kvqly.rrefd) },
          { "rsa" + zrxqg.lrtxg.nqtxd,    new vxdwo(new xsdfj("rsa", wzznq.tirpd, ddtrs.pllus, AsymmetricKeyAlgorithmId.RSA), uvutx.lpyeh(zrxqg.lrtxg), kvqly.rrefd) },
          { "dsa" + zrxqg.mujwj.nqtxd,    new vxdwo(new xsdfj("dsa", wzznq.tirpd, ddtrs.tqboh, AsymmetricKeyAlgorithmId.DSA), uvutx.wpgrj(zrxqg.mujwj), kvqly.utecd) },
          { "dsa" + zrxqg.dgxxi.nqtxd,    new vxdwo(new xsdfj("dsa", wzznq.tirpd, ddtrs.tqboh, AsymmetricKeyAlgorithmId.DSA), uvutx.wpgrj(zrxqg.dgxxi), kvqly.utecd) },
          { "ecdsa-sha2-curve25519",      new vxdwo(ecdsaCurve25519, uvutx.exabi(ecdsaCurve25519, zrxqg.lywoo), kvqly.delsw, IsCurve25519Supported) },
          { "ecdh-sha2-curve25519",       new vxdwo(ecdhCurve25519, uvutx.exabi(ecdhCurve25519, zrxqg.lywoo), kvqly.chjon, IsCurve25519Supported) },
          { "dh" + zrxqg.mujwj.nqtxd,     new vxdwo(dh, uvutx.etpme(dh, zrxqg.mujwj), kvqly.morow) },
          { "dh" + zrxqg.dgxxi.nqtxd,     new vxdwo(dh, uvutx.etpme(dh, zrxqg.dgxxi), kvqly.morow) },
          { "dh" + zrxqg.bqdxt.nqtxd,     new vxdwo(dh, uvutx.etpme(dh, zrxqg.bqdxt), kvqly.morow) },
          { "dh" + zrxqg.ralax.nqtxd,     new vxdwo(dh, uvutx.etpme(dh, zrxqg.ralax), kvqly.morow) },
      });
    }

    /// <summary>
    /// False in FIPS-only mode; otherwise it depends on uiwcd.gkooh().
    /// </summary>
    private static bool IsExtraCurveSupported() {
      return !CryptoHelper.UseFipsAlgorithmsOnly && uiwcd.gkooh();
    }

    /// <summary>
    /// Same FIPS gate, then uiwcd.viebl().
    /// </summary>
    private static bool IsCurve25519Supported() {
      return !CryptoHelper.UseFipsAlgorithmsOnly && uiwcd.viebl();
    }

    /// <summary>
    /// Membership is checked against the current families table, so it reflects the latest run of
    /// ojkkt and any descriptors added by parsing.
    /// </summary>
    private bool IsInSignatureFamily() {
      return SignatureFamily.dfyeu(this);
    }

    private bool IsInKeyExchangeFamily() {
      return KeyExchangeFamily.dfyeu(this);
    }

    private bool IsInEncryptionFamily() {
      return EncryptionFamily.dfyeu(this);
    }

    /// <summary>
    /// Keys of the families table.
    /// </summary>
    private enum FamilyKind {
      None,
      Signature,
      Encryption,
      KeyExchange
    }
  }
}
