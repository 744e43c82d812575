/*
 * Maps key algorithm names, such as "ecdsa-sha2-nistp256" or a family prefix followed by a bit
 * count, to shared ooacb descriptors. Each descriptor bundles the parsed name, a qvxck with key
 * size and blob identifiers, capability flags, an algorithm handle and a factory for zsirl
 * algorithm objects. ooacb.djhbh is the entry point. It checks a static name-keyed cache, then
 * dispatches on the name prefix to builders that parse the size with amwqy, build the qvxck and
 * offer the result to the cache through scfsa. The cache exists only while CryptoHelper.ykbtn is
 * true, and debra disposes the cached handles before starting a fresh cache. deeij wraps a
 * resolved descriptor and, on each request, obtains a new zsirl from it and loads it with a key.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl
{
  /// <summary>
  /// Describes one asymmetric algorithm as named by a string: its parsed name, key information,
  /// which of three capabilities it has, and how to build algorithm objects for it. Instances are
  /// normally obtained from djhbh, which keeps one per name in the static cache.
  /// </summary>
  internal sealed class ooacb
  {
    /// <summary>
    /// Shared by all lookups. It stays null when CryptoHelper.ykbtn is false, which is why djhbh
    /// and zsklm return before touching it in that case.
    /// </summary>
    private static sdspc<string, ooacb> cache;
    /// <summary>
    /// Called by tiyti with this instance; each rbzcd method passed here constructs a new object on
    /// every call.
    /// </summary>
    private readonly Func<ooacb, zsirl> algorithmFactory;
    private readonly vdguj<cbxtz> lazyAlgorithmHandle;
    private bool canSign;
    private bool canAgreeKeys;
    private bool canEncrypt;
    private eixew complexNameInfo;
    private qvxck keyInfoValue;

    /// <summary>
    /// Builds the cache on first use of the type, but only when CryptoHelper.ykbtn is true.
    /// </summary>
    static ooacb()
    {
      pypft();
    }

    /// <summary>
    /// Throws on any null argument and on a capability value of zero. Each of the three tested bits
    /// turns on one of dflta, hvzoc and qasxt; other bits are ignored.
    /// </summary>
    public ooacb(eixew complexName, qvxck keyInfo, Func<ooacb, zsirl> algFactory, tzthl bCryptAlgorithmCapability)
    {
      Func<cbxtz> handleFactory = null;

      if (complexName == null)
      {
        throw new ArgumentNullException("complexName");
      }

      if (keyInfo == null)
      {
        throw new ArgumentNullException("keyInfo");
      }

      if (algFactory == null)
      {
        throw new ArgumentNullException("algFactory");
      }

      // A zero value would leave all three capability flags false.
      if (bCryptAlgorithmCapability == 0)
      {
        throw new ArgumentException("bCryptAlgorithmCapability");
      }

      iuxtc = complexName;
      witlp = keyInfo;
      algorithmFactory = algFactory;
      dflta = ((bCryptAlgorithmCapability & tzthl.ssubf) != 0);
      hvzoc = ((bCryptAlgorithmCapability & tzthl.qqwhu) != 0);
      qasxt = ((bCryptAlgorithmCapability & tzthl.zxldu) != 0);

      if (handleFactory == null)
      {
        handleFactory = CreateAlgorithmHandle;
      }

      // Only the factory is passed here: CreateAlgorithmHandle, which makes a cbxtz from vhpxu.
      lazyAlgorithmHandle = new vdguj<cbxtz>(handleFactory, cmzqw.tlwvz);
    }

    public bool dflta
    {
      get
      {
        return canSign;
      }

      private set
      {
        canSign = value;
      }
    }

    public bool hvzoc
    {
      get
      {
        return canAgreeKeys;
      }

      set
      {
        canAgreeKeys = value;
      }
    }

    public bool qasxt
    {
      get
      {
        return canEncrypt;
      }

      set
      {
        canEncrypt = value;
      }
    }

    /// <summary>
    /// Returns the value held by the wrapper set up in the constructor; debra disposes it when the
    /// cache is reset.
    /// </summary>
    public cbxtz qdraq
    {
      get
      {
        return lazyAlgorithmHandle.dddus;
      }
    }

    public eixew iuxtc
    {
      get
      {
        return complexNameInfo;
      }

      private set
      {
        complexNameInfo = value;
      }
    }

    public qvxck witlp
    {
      get
      {
        return keyInfoValue;
      }

      private set
      {
        keyInfoValue = value;
      }
    }

    /// <summary>
    /// Read from the parsed name, so it always agrees with iuxtc; CreateAlgorithmHandle and
    /// ToString both use it.
    /// </summary>
    public jbtce vhpxu
    {
      get
      {
        return iuxtc.wvxbj;
      }
    }

    /// <summary>
    /// Comes from the parsed name, for example ECDsa for every ecdsa- name and ECDH for every ecdh-
    /// name.
    /// </summary>
    public AsymmetricKeyAlgorithmId fvkin
    {
      get
      {
        return iuxtc.hxqoc;
      }
    }

    /// <summary>
    /// Resets the cache through debra only when CryptoHelper.ykbtn is true. Otherwise it leaves the
    /// cache as it was, which is null if it was never created.
    /// </summary>
    public static void pypft()
    {
      if (!CryptoHelper.ykbtn)
      {
        return;
      }

      debra();
    }

    /// <summary>
    /// Returns null when the flag is off or the name is unknown, and throws on a null name. "ecdh-"
    /// and "ecdsa-" names must match a fixed curve table exactly. "dh", "rsa" and "dsa" names carry
    /// a bit count after the prefix, which must parse and pass a range check.
    /// throwOnUnimplementedElliptic matters only for curves whose support checks report false: when
    /// it is set, their descriptors are returned uncached instead of null.
    /// </summary>
    public static ooacb djhbh(string complexName, bool throwOnUnimplementedElliptic = false)
    {
      if (complexName == null)
      {
        throw new ArgumentNullException("complexName");
      }

      if (!CryptoHelper.ykbtn)
      {
        return null;
      }

      // A cache hit returns before any prefix test, so a name is parsed only once while the cache
      // lives.
      ooacb cached = TryGetCached(complexName);
      if (cached != null)
      {
        return cached;
      }

      if (complexName.StartsWith("ecdh-", StringComparison.Ordinal))
      {
        return GetEcdhManager(complexName, throwOnUnimplementedElliptic);
      }

      if (complexName.StartsWith("ecdsa-", StringComparison.Ordinal))
      {
        return GetEcdsaManager(complexName, throwOnUnimplementedElliptic);
      }

      if (complexName.StartsWith("dh", StringComparison.Ordinal))
      {
        return GetDhManager(complexName);
      }

      if (complexName.StartsWith("rsa", StringComparison.Ordinal))
      {
        return GetRsaManager(complexName);
      }

      if (complexName.StartsWith("dsa", StringComparison.Ordinal))
      {
        return GetDsaManager(complexName);
      }

      // Names with none of the five prefixes give null.
      return null;
    }

    /// <summary>
    /// Null traits throw, and traits for which ifnsb returns true are rejected with
    /// ArgumentException. Otherwise the name from zsdmo goes through djhbh with
    /// throwOnUnimplementedElliptic left false.
    /// </summary>
    public static ooacb zsklm(qtlwp bCryptAlgorithmTraits)
    {
      if (bCryptAlgorithmTraits == null)
      {
        throw new ArgumentNullException("bCryptAlgorithmTraits");
      }

      if (bCryptAlgorithmTraits.ifnsb())
      {
        throw new ArgumentException("bCryptAlgorithmTraits");
      }

      if (!CryptoHelper.ykbtn)
      {
        return null;
      }

      string name = bCryptAlgorithmTraits.zsdmo();
      ooacb manager = djhbh(name);
      return manager;
    }

    /// <summary>
    /// Invokes the constructor's factory. With the rbzcd factories each call yields a new zsirl
    /// bound to this descriptor, so each caller gets its own instance.
    /// </summary>
    public zsirl tiyti()
    {
      return algorithmFactory(this);
    }

    /// <summary>
    /// Disposes the handle of each cached descriptor, skipping null values, which the EC builders
    /// can pass to the cache for curves their checks reject. It then replaces the cache with an
    /// empty one, so later djhbh calls rebuild descriptors.
    /// </summary>
    public static void debra()
    {
      if (cache != null)
      {
        foreach (ooacb manager in cache.Values)
        {
          manager?.qdraq.Dispose();
        }
      }

      cache = new sdspc<string, ooacb>();
    }

    public override string ToString()
    {
      return buqhy.nltqp("KeyInfo: {0}, BCryptAlgorithmName: {1}", witlp, vhpxu);
    }

    /// <summary>
    /// RSA descriptors set both dflta and qasxt and build algorithms through rbzcd.hxhpl.
    /// </summary>
    private static ooacb CreateRsaManager(qvxck keyInfo)
    {
      eixew name = new eixew("rsa", jguca.kcfmp, jbtce.eurtc, AsymmetricKeyAlgorithmId.RSA);
      ooacb manager = new ooacb(name, keyInfo, rbzcd.hxhpl, tzthl.ssubf | tzthl.zxldu);
      return manager;
    }

    /// <summary>
    /// DH descriptors set only hvzoc and build algorithms through rbzcd.tvunh.
    /// </summary>
    private static ooacb CreateDhManager(qvxck keyInfo)
    {
      eixew name = new eixew("dh", jguca.apqkm, jbtce.bdryz, AsymmetricKeyAlgorithmId.DiffieHellman);
      ooacb manager = new ooacb(name, keyInfo, rbzcd.tvunh, tzthl.qqwhu);
      return manager;
    }

    /// <summary>
    /// DSA descriptors set only dflta and build algorithms through rbzcd.eximq.
    /// </summary>
    private static ooacb CreateDsaManager(qvxck keyInfo)
    {
      eixew name = new eixew("dsa", jguca.kcfmp, jbtce.qwhgj, AsymmetricKeyAlgorithmId.DSA);
      ooacb manager = new ooacb(name, keyInfo, rbzcd.eximq, tzthl.ssubf);
      return manager;
    }

    /// <summary>
    /// Gives null unless qvxck.pyeco recognizes the family and the bit count passes that family's
    /// range check in amwqy.
    /// </summary>
    private static qvxck CreateKeyInfo(string complexName)
    {
      qvxck keyInfo = qvxck.pyeco(complexName);
      return keyInfo;
    }

    /// <summary>
    /// If the key info cannot be built, the result is null and nothing is cached. Otherwise the new
    /// descriptor is offered to the cache, and the caller receives whatever scfsa returns, not
    /// necessarily the instance built here.
    /// </summary>
    private static ooacb GetRsaManager(string complexName)
    {
      qvxck keyInfo = CreateKeyInfo(complexName);
      if (keyInfo == null)
      {
        return null;
      }

      ooacb manager = CreateRsaManager(keyInfo);
      ooacb result = cache.scfsa(complexName, manager);
      return result;
    }

    /// <summary>
    /// Same steps as GetRsaManager, for DSA descriptors.
    /// </summary>
    private static ooacb GetDsaManager(string complexName)
    {
      qvxck keyInfo = CreateKeyInfo(complexName);
      if (keyInfo == null)
      {
        return null;
      }

      ooacb manager = CreateDsaManager(keyInfo);
      ooacb result = cache.scfsa(complexName, manager);
      return result;
    }

    /// <summary>
    /// Same steps as GetRsaManager, for DH descriptors.
    /// </summary>
    private static ooacb GetDhManager(string complexName)
    {
      qvxck keyInfo = CreateKeyInfo(complexName);
      if (keyInfo == null)
      {
        return null;
      }

      ooacb manager = CreateDhManager(keyInfo);
      ooacb result = cache.scfsa(complexName, manager);
      return result;
    }

    /// <summary>
    /// Each name GetEcdsaName accepts has a case below, so only the support checks can leave
    /// manager null. NIST curves always produce a descriptor. For Brainpool, secp256k1 and
    /// curve25519, the descriptor is built first. It is then either returned at once, uncached,
    /// when throwOnUnimplementedElliptic is set, or kept only if its support check returns true.
    /// Sizes are taken per curve: nistp521 uses 521 bits (66 bytes), brainpoolp512r1 uses 512 bits
    /// and curve25519 uses 255 bits (32 bytes).
    /// </summary>
    private static ooacb GetEcdsaManager(string complexName, bool throwOnUnimplementedElliptic)
    {
      kfstl<eixew> nameOption = GetEcdsaName(complexName);
      if (nameOption.cwbhq)
      {
        return null;
      }

      eixew name = nameOption.mfxef();
      ooacb manager = null;
      tzthl capability = tzthl.ssubf;
      switch (complexName)
      {
        case "ecdsa-sha2-nistp256":
        {
          manager = new ooacb(name, qvxck.iiwgl(name, amwqy.bwevh), rbzcd.dzflq, capability);
          break;
        }

        case "ecdsa-sha2-nistp384":
        {
          manager = new ooacb(name, qvxck.iiwgl(name, amwqy.dhwjx), rbzcd.dzflq, capability);
          break;
        }

        case "ecdsa-sha2-nistp521":
        {
          manager = new ooacb(name, qvxck.iiwgl(name, amwqy.vzcot), rbzcd.dzflq, capability);
          break;
        }

        case "ecdsa-sha2-brainpoolp256r1":
        {
          ooacb brainpool256 = new ooacb(name, qvxck.iiwgl(name, amwqy.bwevh), rbzcd.dzflq, capability);
          if (throwOnUnimplementedElliptic)
          {
            return brainpool256;
          }

          manager = IsExtraCurveSupported() ? brainpool256 : null;
          break;
        }

        case "ecdsa-sha2-brainpoolp384r1":
        {
          ooacb brainpool384 = new ooacb(name, qvxck.iiwgl(name, amwqy.dhwjx), rbzcd.dzflq, capability);
          if (throwOnUnimplementedElliptic)
          {
            return brainpool384;
          }

          manager = IsExtraCurveSupported() ? brainpool384 : null;
          break;
        }

        case "ecdsa-sha2-brainpoolp512r1":
        {
          ooacb brainpool512 = new ooacb(name, qvxck.iiwgl(name, amwqy.wcgtx), rbzcd.dzflq, capability);
          if (throwOnUnimplementedElliptic)
          {
            return brainpool512;
          }

          manager = IsExtraCurveSupported() ? brainpool512 : null;
          break;
        }

        case "ecdsa-sha2-secp256k1":
        {
          ooacb secp256k1 = new ooacb(name, qvxck.iiwgl(name, amwqy.bwevh), rbzcd.dzflq, capability);
          if (throwOnUnimplementedElliptic)
          {
            return secp256k1;
          }

          manager = IsExtraCurveSupported() ? secp256k1 : null;
          break;
        }

        case "ecdsa-sha2-curve25519":
        {
          ooacb curve25519 = new ooacb(name, qvxck.iiwgl(name, amwqy.zvgwl), rbzcd.dzflq, capability);
          if (throwOnUnimplementedElliptic)
          {
            return curve25519;
          }

          manager = IsCurve25519Supported() ? curve25519 : null;
          break;
        }
      }

      // manager may be null here, and scfsa receives it as it is.
      ooacb result = cache.scfsa(complexName, manager);
      return result;
    }

    /// <summary>
    /// Mirrors GetEcdsaManager for the ecdh- names, with the same curves, sizes and support checks.
    /// The capability is hvzoc only, and algorithms come from rbzcd.ejosv.
    /// </summary>
    private static ooacb GetEcdhManager(string complexName, bool throwOnUnimplementedElliptic)
    {
      kfstl<eixew> nameOption = GetEcdhName(complexName);
      if (nameOption.cwbhq)
      {
        return null;
      }

      eixew name = nameOption.mfxef();
      ooacb manager = null;
      tzthl capability = tzthl.qqwhu;
      switch (complexName)
      {
        case "ecdh-sha2-nistp256":
        {
          manager = new ooacb(name, qvxck.iiwgl(name, amwqy.bwevh), rbzcd.ejosv, capability);
          break;
        }

        case "ecdh-sha2-nistp384":
        {
          manager = new ooacb(name, qvxck.iiwgl(name, amwqy.dhwjx), rbzcd.ejosv, capability);
          break;
        }

        case "ecdh-sha2-nistp521":
        {
          manager = new ooacb(name, qvxck.iiwgl(name, amwqy.vzcot), rbzcd.ejosv, capability);
          break;
        }

        case "ecdh-sha2-brainpoolp256r1":
        {
          ooacb brainpool256 = new ooacb(name, qvxck.iiwgl(name, amwqy.bwevh), rbzcd.ejosv, capability);
          if (throwOnUnimplementedElliptic)
          {
            return brainpool256;
          }

          manager = IsExtraCurveSupported() ? brainpool256 : null;
          break;
        }

        case "ecdh-sha2-brainpoolp384r1":
        {
          ooacb brainpool384 = new ooacb(name, qvxck.iiwgl(name, amwqy.dhwjx), rbzcd.ejosv, capability);
          if (throwOnUnimplementedElliptic)
          {
            return brainpool384;
          }

          manager = IsExtraCurveSupported() ? brainpool384 : null;
          break;
        }

        case "ecdh-sha2-brainpoolp512r1":
        {
          ooacb brainpool512 = new ooacb(name, qvxck.iiwgl(name, amwqy.wcgtx), rbzcd.ejosv, capability);
          if (throwOnUnimplementedElliptic)
          {
            return brainpool512;
          }

          manager = IsExtraCurveSupported() ? brainpool512 : null;
          break;
        }

        case "ecdh-sha2-secp256k1":
        {
          ooacb secp256k1 = new ooacb(name, qvxck.iiwgl(name, amwqy.bwevh), rbzcd.ejosv, capability);
          if (throwOnUnimplementedElliptic)
          {
            return secp256k1;
          }

          manager = IsExtraCurveSupported() ? secp256k1 : null;
          break;
        }

        case "ecdh-sha2-curve25519":
        {
          ooacb curve25519 = new ooacb(name, qvxck.iiwgl(name, amwqy.zvgwl), rbzcd.ejosv, capability);
          if (throwOnUnimplementedElliptic)
          {
            return curve25519;
          }

          manager = IsCurve25519Supported() ? curve25519 : null;
          break;
        }
      }

      ooacb result = cache.scfsa(complexName, manager);
      return result;
    }

    /// <summary>
    /// Gives null both when the name is absent and when null was stored under it.
    /// </summary>
    private static ooacb TryGetCached(string complexName)
    {
      ooacb manager;
      cache.TryGetValue(complexName, out manager);
      return manager;
    }

    /// <summary>
    /// Builds the parsed name for each known ECDSA curve. The three NIST curves share jguca.aujfd
    /// and the rest use jguca.ncfjt. Any other name gives kfstl&lt;eixew&gt;.oacfq; GetEcdsaManager
    /// returns null whenever cwbhq is true on the result.
    /// </summary>
    private static kfstl<eixew> GetEcdsaName(string complexName)
    {
      switch (complexName)
      {
        case "ecdsa-sha2-nistp256":
        {
          return new eixew("ecdsa-sha2-nistp256", jguca.aujfd, jbtce.oxysg, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-nistp384":
        {
          return new eixew("ecdsa-sha2-nistp384", jguca.aujfd, jbtce.tvajs, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-nistp521":
        {
          return new eixew("ecdsa-sha2-nistp521", jguca.aujfd, jbtce.olzrt, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-brainpoolp256r1":
        {
          return new eixew("ecdsa-sha2-brainpoolp256r1", jguca.ncfjt, jbtce.fttuq, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-brainpoolp384r1":
        {
          return new eixew("ecdsa-sha2-brainpoolp384r1", jguca.ncfjt, jbtce.bnlvs, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-brainpoolp512r1":
        {
          return new eixew("ecdsa-sha2-brainpoolp512r1", jguca.ncfjt, jbtce.zmwie, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-secp256k1":
        {
          return new eixew("ecdsa-sha2-secp256k1", jguca.ncfjt, jbtce.smjxh, AsymmetricKeyAlgorithmId.ECDsa);
        }

        case "ecdsa-sha2-curve25519":
        {
          return new eixew("ecdsa-sha2-curve25519", jguca.ncfjt, jbtce.rwxap, AsymmetricKeyAlgorithmId.ECDsa);
        }

        default:
        {
          return kfstl<eixew>.oacfq;
        }
      }
    }

    /// <summary>
    /// ECDH counterpart. NIST curves use jguca.apqkm, the same value CreateDhManager uses, and the
    /// rest use jguca.drfyr. The case order differs from GetEcdhManager, but the set of names is
    /// the same.
    /// </summary>
    private static kfstl<eixew> GetEcdhName(string complexName)
    {
      switch (complexName)
      {
        case "ecdh-sha2-nistp256":
        {
          return new eixew("ecdh-sha2-nistp256", jguca.apqkm, jbtce.kxmoe, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-nistp384":
        {
          return new eixew("ecdh-sha2-nistp384", jguca.apqkm, jbtce.jwdar, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-nistp521":
        {
          return new eixew("ecdh-sha2-nistp521", jguca.apqkm, jbtce.kdxfe, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-brainpoolp256r1":
        {
          return new eixew("ecdh-sha2-brainpoolp256r1", jguca.drfyr, jbtce.sdwqq, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-brainpoolp384r1":
        {
          return new eixew("ecdh-sha2-brainpoolp384r1", jguca.drfyr, jbtce.wlcld, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-brainpoolp512r1":
        {
          return new eixew("ecdh-sha2-brainpoolp512r1", jguca.drfyr, jbtce.ymsrg, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-curve25519":
        {
          return new eixew("ecdh-sha2-curve25519", jguca.drfyr, jbtce.gjwlt, AsymmetricKeyAlgorithmId.ECDH);
        }

        case "ecdh-sha2-secp256k1":
        {
          return new eixew("ecdh-sha2-secp256k1", jguca.drfyr, jbtce.gcjoo, AsymmetricKeyAlgorithmId.ECDH);
        }

        default:
        {
          return kfstl<eixew>.oacfq;
        }
      }
    }

    /// <summary>
    /// Returns false, so Brainpool and secp256k1 names resolve only when
    /// throwOnUnimplementedElliptic is set.
    /// </summary>
    private static bool IsExtraCurveSupported()
    {
      return false;
    }

    /// <summary>
    /// Returns false, so curve25519 names resolve only when throwOnUnimplementedElliptic is set.
    /// </summary>
    private static bool IsCurve25519Supported()
    {
      return false;
    }

    /// <summary>
    /// Passed to the wrapper in the constructor; the handle is built from the parsed name's vhpxu.
    /// </summary>
    private cbxtz CreateAlgorithmHandle()
    {
      return new cbxtz(vhpxu);
    }
  }

  /// <summary>
  /// Maps each family to its zsirl type, each method wrapping the given descriptor in a new
  /// instance: ejosv for ECDH, dzflq for ECDSA, eximq for DSA, hxhpl for RSA, tvunh for DH.
  /// </summary>
  internal static class rbzcd
  {
    public static zsirl ejosv(ooacb manager)
    {
      return new ewmrq(manager);
    }

    public static zsirl dzflq(ooacb manager)
    {
      return new gfrcb(manager);
    }

    public static zsirl eximq(ooacb manager)
    {
      return new exhjl(manager);
    }

    public static zsirl hxhpl(ooacb manager)
    {
      return new jqgnr(manager);
    }

    public static zsirl tvunh(ooacb manager)
    {
      return new cdmog(manager);
    }
  }

  /// <summary>
  /// Holds a key size, the identifiers of the blob formats used to export and import private and
  /// public keys, and optional parameters. The constructor is private, so instances come only from
  /// the static factories.
  /// </summary>
  internal class qvxck
  {
    /// <summary>
    /// Stays null unless CreateWithImportIds sets it, in which case the zddvw getter stops falling
    /// back to the export id.
    /// </summary>
    private string importPrivateBlobId;
    private string importPublicBlobId;
    [oasrs]
    private amwqy keySize;
    private string exportPublicBlobId;
    private string exportPrivateBlobId;
    private fopru parameters;

    /// <summary>
    /// Null blob ids become empty strings, so zpudr and isqva never return null. The import ids are
    /// left null here.
    /// </summary>
    private qvxck(amwqy size, string privateBlobId, string publicBlobId, fopru keyParameters)
    {
      keySize = size;
      zpudr = publicBlobId ?? string.Empty;
      isqva = privateBlobId ?? string.Empty;
      iynjj = keyParameters;
    }

    public amwqy cxlrs
    {
      get
      {
        return keySize;
      }
    }

    public string zpudr
    {
      get
      {
        return exportPublicBlobId;
      }

      private set
      {
        exportPublicBlobId = value;
      }
    }

    public string isqva
    {
      get
      {
        return exportPrivateBlobId;
      }

      private set
      {
        exportPrivateBlobId = value;
      }
    }

    /// <summary>
    /// Falls back to isqva when no import id was set. For RSA it differs: import gives
    /// "RSAPRIVATEBLOB" while export uses "RSAFULLPRIVATEBLOB".
    /// </summary>
    public string zddvw
    {
      get
      {
        return importPrivateBlobId ?? isqva;
      }

      private set
      {
        importPrivateBlobId = value;
      }
    }

    public string dzxjs
    {
      get
      {
        return importPublicBlobId ?? zpudr;
      }

      private set
      {
        importPublicBlobId = value;
      }
    }

    public fopru iynjj
    {
      get
      {
        return parameters;
      }

      private set
      {
        parameters = value;
      }
    }

    /// <summary>
    /// True when iynjj is not null.
    /// </summary>
    public bool bkpld
    {
      get
      {
        return !(iynjj == null);
      }
    }

    public override string ToString()
    {
      return buqhy.iywkt("KeySize: {0}, ExportBCryptPublicKeyBlobId: {1}, ExportBCryptPrivateKeyBlobId: {2}, ImportBCryptPrivateKeyBlobId: {3}, ImportBCryptPublicKeyBlobId: {4}", cxlrs, zpudr, isqva, zddvw, dzxjs);
    }

    /// <summary>
    /// Elliptic-curve key info whose parameters are an hwscb built from the name and size.
    /// </summary>
    public static qvxck iiwgl(eixew name, amwqy size)
    {
      return Create("ECCPRIVATEBLOB", "ECCPUBLICBLOB", size, new hwscb(name, size));
    }

    /// <summary>
    /// Gives the same result as CreateDhKeyInfoForSize; the name argument is not read.
    /// </summary>
    public static qvxck sfmvk(eixew name, amwqy size)
    {
      return Create("DHPRIVATEBLOB", "DHPUBLICBLOB", size, zngnh.tduyk);
    }

    /// <summary>
    /// RSA is the only family with separate import ids. Both public ids are "RSAPUBLICBLOB"; only
    /// the private ids differ.
    /// </summary>
    public static qvxck grfoi(amwqy size)
    {
      return CreateWithImportIds("RSAFULLPRIVATEBLOB", "RSAPUBLICBLOB", "RSAPRIVATEBLOB", "RSAPUBLICBLOB", size, zngnh.ayypc);
    }

    /// <summary>
    /// Sizes up to 1024 bits take zngnh.wcbsp and larger ones take zngnh.pjfzx. Sizes reaching here
    /// from CreateDsaKeyInfo never exceed 1024, so that path always takes wcbsp.
    /// </summary>
    public static qvxck smsrp(amwqy size)
    {
      bool isSmallKey = size <= amwqy.jyyfm;
      fopru keyParameters = isSmallKey ? zngnh.wcbsp : zngnh.pjfzx;
      return Create("DSAPRIVATEBLOB", "DSAPUBLICBLOB", size, keyParameters);
    }

    /// <summary>
    /// Picks a family with the ycarn tests in the order DH, RSA, DSA. amwqy.ryarr repeats the same
    /// tests in the same order, so the size is parsed with the rules of the family chosen here.
    /// </summary>
    public static qvxck pyeco(string complexName)
    {
      if (ycarn.lnvfy(complexName))
      {
        return CreateDhKeyInfo(complexName);
      }

      if (ycarn.adzux(complexName))
      {
        return CreateRsaKeyInfo(complexName);
      }

      if (ycarn.klzyk(complexName))
      {
        return CreateDsaKeyInfo(complexName);
      }

      return null;
    }

    private static qvxck CreateRsaKeyInfo(string complexName)
    {
      amwqy? size = amwqy.ryarr(complexName);
      if (size.HasValue)
      {
        return grfoi(size.Value);
      }

      return null;
    }

    private static qvxck CreateDhKeyInfo(string complexName)
    {
      amwqy? size = amwqy.ryarr(complexName);
      if (size.HasValue)
      {
        return CreateDhKeyInfoForSize(size.Value);
      }

      return null;
    }

    private static qvxck CreateDhKeyInfoForSize(amwqy size)
    {
      return Create("DHPRIVATEBLOB", "DHPUBLICBLOB", size, zngnh.tduyk);
    }

    private static qvxck CreateDsaKeyInfo(string complexName)
    {
      amwqy? size = amwqy.ryarr(complexName);
      if (size.HasValue)
      {
        return smsrp(size.Value);
      }

      return null;
    }

    private static qvxck Create(string privateBlobId, string publicBlobId, amwqy size, fopru keyParameters)
    {
      qvxck keyInfo = new qvxck(size, privateBlobId, publicBlobId, keyParameters);
      return keyInfo;
    }

    /// <summary>
    /// The only path that sets import ids; the other factories leave them null, so the getters fall
    /// back to the export ids.
    /// </summary>
    private static qvxck CreateWithImportIds(string privateBlobId, string publicBlobId, string importPrivateId, string importPublicId, amwqy size, fopru keyParameters)
    {
      qvxck result;
      qvxck keyInfo = new qvxck(size, privateBlobId, publicBlobId, keyParameters);
      keyInfo.zddvw = importPrivateId;
      keyInfo.dzxjs = importPublicId;
      result = keyInfo;
      return result;
    }
  }

  /// <summary>
  /// Key size in bits, with the byte length derived from it. Equality, hashing and ordering look
  /// only at the bit count.
  /// </summary>
  internal struct amwqy : IComparable<amwqy>, IComparable, IEquatable<amwqy>
  {
    public const int lsger = 255;
    public const int vrlhl = 256;
    public const int hkhvn = 384;
    public const int edwyi = 512;
    public const int wwifb = 521;
    public const int aovuq = 1024;
    public const int mwksp = 2048;
    public const int ilody = 3072;
    public const int nkowh = 4096;
    public const int rikwu = 8192;
    public const int yqlsw = 16384;
    private const int BitsRoundUp = 7;
    private const int BitsToBytesShift = 3;
    private const string TypeMismatchMessage = "Object must be of type BCryptAsymmetricAlgorithmKeySize.";
    private int sizeInBits;
    private int sizeInBytes;

    /// <summary>
    /// Negative sizes throw. Bytes round up: 521 bits gives (521 + 7) &gt;&gt; 3 = 66, while 255
    /// and 256 bits both give 32.
    /// </summary>
    public amwqy(int bits)
    {
      // All struct fields must be assigned before the property setters below may be called.
      this = default(amwqy);

      if (bits < 0)
      {
        throw new ArgumentOutOfRangeException("sizeInBits");
      }

      pqaht = bits;
      rcloc = (bits + 7) >> 3;
    }

    public int pqaht
    {
      get
      {
        return sizeInBits;
      }

      private set
      {
        sizeInBits = value;
      }
    }

    public int rcloc
    {
      get
      {
        return sizeInBytes;
      }

      private set
      {
        sizeInBytes = value;
      }
    }

    public static amwqy bwevh
    {
      get
      {
        return new amwqy(256);
      }
    }

    public static amwqy dhwjx
    {
      get
      {
        return new amwqy(384);
      }
    }

    public static amwqy wcgtx
    {
      get
      {
        return new amwqy(512);
      }
    }

    public static amwqy vzcot
    {
      get
      {
        return new amwqy(521);
      }
    }

    public static amwqy jyyfm
    {
      get
      {
        return new amwqy(1024);
      }
    }

    public static amwqy quqsj
    {
      get
      {
        return new amwqy(2048);
      }
    }

    public static amwqy axkso
    {
      get
      {
        return new amwqy(4096);
      }
    }

    public static amwqy ezwpr
    {
      get
      {
        return new amwqy(8192);
      }
    }

    public static amwqy rsvym
    {
      get
      {
        return new amwqy(16384);
      }
    }

    public static amwqy zvgwl
    {
      get
      {
        return new amwqy(255);
      }
    }

    public static amwqy bltkd
    {
      get
      {
        return new amwqy(3072);
      }
    }

    /// <summary>
    /// Returns null when no family matches or the count fails that family's check. For example, a
    /// DSA name ending in "1024" gives 1024 bits, while one ending in "1000" gives null.
    /// </summary>
    public static amwqy? ryarr(string complexName)
    {
      if (ycarn.lnvfy(complexName))
      {
        return ParseDhSize(complexName);
      }

      if (ycarn.adzux(complexName))
      {
        return ParseRsaSize(complexName);
      }

      if (ycarn.klzyk(complexName))
      {
        return ParseDsaSize(complexName);
      }

      return null;
    }

    public int CompareTo(amwqy other)
    {
      return pqaht.CompareTo(other.pqaht);
    }

    /// <summary>
    /// Null sorts before any size (the result is 1), and a value that is not an amwqy throws.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return 1;
      }

      if (!(obj is amwqy))
      {
        throw new ArgumentException(TypeMismatchMessage);
      }

      return CompareTo((amwqy)obj);
    }

    /// <summary>
    /// Comparer&lt;amwqy&gt;.Default uses the IComparable&lt;amwqy&gt; implementation, so these
    /// operators compare bit counts.
    /// </summary>
    public static bool operator <(amwqy left, amwqy right)
    {
      return Comparer<amwqy>.Default.Compare(left, right) < 0;
    }

    public static bool operator >(amwqy left, amwqy right)
    {
      return Comparer<amwqy>.Default.Compare(left, right) > 0;
    }

    public static bool operator <=(amwqy left, amwqy right)
    {
      return Comparer<amwqy>.Default.Compare(left, right) <= 0;
    }

    public static bool operator >=(amwqy left, amwqy right)
    {
      return Comparer<amwqy>.Default.Compare(left, right) >= 0;
    }

    public bool Equals(amwqy other)
    {
      return pqaht == other.pqaht;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      return obj is amwqy && Equals((amwqy)obj);
    }

    /// <summary>
    /// Uses the bit count as the hash, consistent with Equals comparing only bits.
    /// </summary>
    public override int GetHashCode()
    {
      return pqaht;
    }

    public static bool operator ==(amwqy left, amwqy right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(amwqy left, amwqy right)
    {
      return !left.Equals(right);
    }

    public override string ToString()
    {
      return buqhy.nltqp("Key Size: SizeInBits: {0}, SizeInBytes: {1}", pqaht, rcloc);
    }

    private static amwqy? ParseRsaSize(string complexName)
    {
      string sizeText = StripPrefix(complexName, "rsa");
      int? parsed = ParseBits(sizeText);
      if (!parsed.HasValue)
      {
        return null;
      }

      int bits = parsed.Value;
      if (!IsValidRsaSize(bits))
      {
        return null;
      }

      return new amwqy(bits);
    }

    private static amwqy? ParseDsaSize(string complexName)
    {
      string sizeText = StripPrefix(complexName, "dsa");
      int? parsed = ParseBits(sizeText);
      if (!parsed.HasValue)
      {
        return null;
      }

      int bits = parsed.Value;
      if (!IsValidDsaSize(bits))
      {
        return null;
      }

      return new amwqy(bits);
    }

    private static amwqy? ParseDhSize(string complexName)
    {
      string sizeText = StripPrefix(complexName, "dh");
      int? parsed = ParseBits(sizeText);
      if (!parsed.HasValue)
      {
        return null;
      }

      int bits = parsed.Value;
      if (!zzsgp(bits))
      {
        return null;
      }

      return new amwqy(bits);
    }

    /// <summary>
    /// Drops as many leading characters as the prefix has, without checking them; a name shorter
    /// than the prefix makes Substring throw.
    /// </summary>
    private static string StripPrefix(string complexName, string prefix)
    {
      string rest = complexName.Substring(prefix.Length);
      return rest;
    }

    /// <summary>
    /// A zero from buqhy.fjxhz is read as no value, so a size of 0 is never produced. Any other
    /// value, including a negative one, is passed on to the range checks, which reject it if out of
    /// range.
    /// </summary>
    private static int? ParseBits(string text)
    {
      int bits;
      buqhy.fjxhz(text, out bits);
      if (bits != 0)
      {
        return bits;
      }

      return null;
    }

    /// <summary>
    /// Allows 512 to 1024 bits in steps of 64: 768 passes, while 1000 fails because 1000 &amp; 63
    /// is 40.
    /// </summary>
    private static bool IsValidDsaSize(int bits)
    {
      int minimum = 512;
      int maximum = 1024;
      return IsInRange(bits, minimum, maximum) && IsMultipleOf64(bits);
    }

    /// <summary>
    /// Allows 512 to 16384 bits in steps of 64: 2048 and 3072 pass, while 2000 fails because 2000
    /// &amp; 63 is 16.
    /// </summary>
    private static bool IsValidRsaSize(int bits)
    {
      return IsInRange(bits, 512, 16384) && IsMultipleOf64(bits);
    }

    /// <summary>
    /// Public DH check allowing 512 to 4096 bits in steps of 64; 8192 fails the range.
    /// </summary>
    public static bool zzsgp(int bits)
    {
      return IsInRange(bits, 512, 4096) && IsMultipleOf64(bits);
    }

    /// <summary>
    /// Inclusive at both ends.
    /// </summary>
    private static bool IsInRange(int value, int minimum, int maximum)
    {
      return value >= minimum && !(value > maximum);
    }

    /// <summary>
    /// Clear low six bits mean the value is divisible by 64.
    /// </summary>
    private static bool IsMultipleOf64(int value)
    {
      return (value & 0x3f) == 0;
    }
  }

  /// <summary>
  /// Adapts the utmld interface to a descriptor. rclpv resolves a name, and each interface method
  /// obtains a new zsirl from the descriptor and prepares it before returning it.
  /// </summary>
  internal class deeij : utmld
  {
    private readonly ooacb manager;

    private deeij(ooacb manager)
    {
      this.manager = manager;
    }

    /// <summary>
    /// Returns null when zsirl.vioul gives 0 for the name or djhbh finds no descriptor. The vioul
    /// check runs first, before any cache lookup.
    /// </summary>
    public static utmld rclpv(string complexName)
    {
      if (zsirl.vioul(complexName) == 0)
      {
        return null;
      }

      ooacb found = ooacb.djhbh(complexName);
      if (found != null)
      {
        return new deeij(found);
      }

      return null;
    }

    /// <summary>
    /// Builds a new algorithm on each call and loads it with the private key through zmheo.
    /// </summary>
    ilooo utmld.bhjfs(PrivateKeyInfo privateKey)
    {
      zsirl algorithm = manager.tiyti();
      algorithm.zmheo(privateKey);
      return algorithm;
    }

    /// <summary>
    /// Builds a new algorithm on each call and loads it with the public key through jjkpd.
    /// </summary>
    ilooo utmld.hyqip(PublicKeyInfo publicKey)
    {
      zsirl algorithm = manager.tiyti();
      algorithm.jjkpd(publicKey);
      return algorithm;
    }

    /// <summary>
    /// Same pattern with no key input: cvpoa is called on the new instance before it is returned.
    /// </summary>
    ilooo utmld.vconl()
    {
      zsirl algorithm = manager.tiyti();
      algorithm.cvpoa();
      return algorithm;
    }
  }
}
