/*
 * Describes asymmetric algorithm variants (RSA, DSA, Diffie-Hellman, and ECDSA and ECDH curves)
 * and caches one instance per name in a shared ConcurrentDictionary. hbtgb returns null while
 * nlgdm.yghyc is false; otherwise it checks the cache and then routes by name prefix. The matching
 * Get method either parses the hash part through bpafo.qdmiq or looks the name up in a fixed curve
 * table, then stores the result with GetOrAdd. Each instance holds a descriptor, hash info, an
 * odric factory, capability flags and lazily built khxja parameters, which ttbwx disposes when it
 * resets the cache.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Rebex.Security.Cryptography;
using BCryptAlgorithmTraits = Rebex.Security.Cryptography.Cng.BCryptAlgorithmTraits;
using BCryptAsymmetricAlgorithmTag = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag;
using BCryptAlgorithmCapability = Rebex.Security.Cryptography.Cng.BCryptAlgorithmCapability;
using BCryptAlgorithmName = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;
namespace przdo;
 [DebuggerDisplay("{ToString()}")]
 internal sealed class rdrqi
{
  /// <summary>
  /// Null until ttbwx runs, and wzmdx runs ttbwx only while nlgdm.yghyc is true, so hbtgb and sbghv
  /// test that flag and return null before any lookup.
  /// </summary>
  private static ConcurrentDictionary<string, rdrqi> cache;

  /// <summary>
  /// Called by vuavi with this instance; every instance built in this class passes one of the odric
  /// methods.
  /// </summary>
  private readonly Func<rdrqi, jsxqw> factory;

  /// <summary>
  /// ExecutionAndPublication makes concurrent first reads of midfm run CreateParameters once and
  /// share one result, which ttbwx later disposes.
  /// </summary>
  private readonly Lazy<khxja> lazyParameters;

  private bool canSign;

  private bool canExchangeKeys;

  private bool canEncrypt;

  private hnlmq descriptor;

  private bpafo hashInfo;

  public bool pbsru
  {
    get { return canSign; }
    private set { canSign = value; }
  }

  public bool wfobj
  {
    get { return canExchangeKeys; }
    set { canExchangeKeys = value; }
  }

  public bool ervwn
  {
    get { return canEncrypt; }
    set { canEncrypt = value; }
  }

  public khxja midfm => lazyParameters.Value;

  public hnlmq urcvl
  {
    get { return descriptor; }
    private set { descriptor = value; }
  }

  public bpafo gyqzs
  {
    get { return hashInfo; }
    private set { hashInfo = value; }
  }

  public BCryptAlgorithmName bfhfa => urcvl.vinut;

  public AsymmetricKeyAlgorithmId zeuqp => urcvl.wnihq;

  /// <summary>
  /// Static initialization creates the cache only when nlgdm.yghyc is already true.
  /// </summary>
  static rdrqi()
  {
    wzmdx();
  }

  /// <summary>
  /// All three references are required, and usage must be nonzero; each flag is true when its bit
  /// is present. Example: CreateRsa passes DigitalSignature | EncryptDecrypt, giving pbsru and
  /// ervwn true and wfobj false.
  /// </summary>
  public rdrqi(hnlmq algorithm, bpafo hash, Func<rdrqi, jsxqw> creator, BCryptAlgorithmCapability usage)
  {
    if (algorithm == null)
    {
      throw new ArgumentNullException(bg.ck(61837));
    }
    if (hash == null)
    {
      throw new ArgumentNullException(bg.ck(61881));
    }
    if (creator == null)
    {
      throw new ArgumentNullException(bg.ck(61857));
    }
    if (usage == default(BCryptAlgorithmCapability))
    {
      throw new ArgumentException(bg.ck(61868));
    }
    urcvl = algorithm;
    gyqzs = hash;
    factory = creator;
    pbsru = ((usage & BCryptAlgorithmCapability.DigitalSignature) != 0);
    wfobj = ((usage & BCryptAlgorithmCapability.DeriveKey) != 0);
    ervwn = ((usage & BCryptAlgorithmCapability.EncryptDecrypt) != 0);
    lazyParameters = new Lazy<khxja>(CreateParameters, LazyThreadSafetyMode.ExecutionAndPublication);
  }

  /// <summary>
  /// Calling it again while the flag is true disposes the parameters of the existing entries and
  /// starts an empty cache.
  /// </summary>
  public static void wzmdx()
  {
    if (nlgdm.yghyc)
    {
      ttbwx();
    }
  }

  /// <summary>
  /// ignoreSupport lets the EC paths return a curve instance even when the support check would
  /// fail; such instances are returned without being cached.
  /// </summary>
  public static rdrqi hbtgb(string name, bool ignoreSupport = false)
  {
    if (name == null)
    {
      throw new ArgumentNullException(bg.ck(61837));
    }
    if (!nlgdm.yghyc)
    {
      return null;
    }
    // A stored null (a curve that failed its support check) looks the same as a miss, so the route
    // below runs again and GetOrAdd hands back the stored null.
    rdrqi cached = Lookup(name);
    if (cached != null)
    {
      return cached;
    }
    // The first matching prefix wins. The first two checks use the default culture-sensitive,
    // case-sensitive StartsWith, and the last three ignore case ordinally. A name with no matching
    // prefix gives null and is not cached.
    if (name.StartsWith(bg.ck(61701)))
    {
      return GetEcdh(name, ignoreSupport);
    }
    if (name.StartsWith(bg.ck(65098)))
    {
      return GetEcdsa(name, ignoreSupport);
    }
    if (name.StartsWith(bg.ck(7729), StringComparison.OrdinalIgnoreCase))
    {
      return GetDiffieHellman(name);
    }
    if (name.StartsWith(bg.ck(7705), StringComparison.OrdinalIgnoreCase))
    {
      return GetRsa(name);
    }
    if (name.StartsWith(bg.ck(7709), StringComparison.OrdinalIgnoreCase))
    {
      return GetDsa(name);
    }
    return null;
  }

  /// <summary>
  /// Rejects a null or invalid traits object even when the flag is off, then resolves the name
  /// built by GenerateComplexName with support checks left on.
  /// </summary>
  public static rdrqi sbghv(BCryptAlgorithmTraits source)
  {
    if (source == null)
    {
      throw new ArgumentNullException(bg.ck(65101));
    }
    if (source.IsInvalid())
    {
      throw new ArgumentException(bg.ck(65101));
    }
    if (!nlgdm.yghyc)
    {
      return null;
    }
    return hbtgb(source.GenerateComplexName());
  }

  /// <summary>
  /// Each call runs the stored factory, and every odric method allocates, so each call yields a new
  /// object.
  /// </summary>
  public jsxqw vuavi()
  {
    return factory(this);
  }

  /// <summary>
  /// Null entries are skipped because failed curve lookups are cached as null. Reading midfm on an
  /// entry whose parameters were never requested builds them just before disposal.
  /// </summary>
  public static void ttbwx()
  {
    if (cache != null)
    {
      foreach (rdrqi value in cache.Values)
      {
        if (value != null)
        {
          value.midfm.Dispose();
        }
      }
    }
    cache = new ConcurrentDictionary<string, rdrqi>();
  }

  public override string ToString()
  {
    return roihn.ozcij(bg.ck(65127), gyqzs, bfhfa);
  }

  /// <summary>
  /// RSA signs and encrypts, DSA only signs, and Diffie-Hellman only derives keys; each gets its
  /// own odric factory.
  /// </summary>
  private static rdrqi CreateRsa(bpafo hash)
  {
    return new rdrqi(new hnlmq(bg.ck(7705), BCryptAsymmetricAlgorithmTag.None, BCryptAlgorithmName.Rsa, AsymmetricKeyAlgorithmId.RSA), hash, odric.lfhgt, BCryptAlgorithmCapability.DigitalSignature | BCryptAlgorithmCapability.EncryptDecrypt);
  }

  private static rdrqi CreateDiffieHellman(bpafo hash)
  {
    return new rdrqi(new hnlmq(bg.ck(7729), BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.Dh, AsymmetricKeyAlgorithmId.DiffieHellman), hash, odric.rlqyg, BCryptAlgorithmCapability.DeriveKey);
  }

  private static rdrqi CreateDsa(bpafo hash)
  {
    return new rdrqi(new hnlmq(bg.ck(7709), BCryptAsymmetricAlgorithmTag.None, BCryptAlgorithmName.Dsa, AsymmetricKeyAlgorithmId.DSA), hash, odric.filds, BCryptAlgorithmCapability.DigitalSignature);
  }

  private static bpafo ParseHash(string name)
  {
    return bpafo.qdmiq(name);
  }

  /// <summary>
  /// Pattern shared by RSA, DSA and Diffie-Hellman: the whole name goes to bpafo.qdmiq, and a null
  /// hash returns without caching. GetOrAdd keeps whichever instance reached the cache first, so
  /// concurrent callers share one object and the others are discarded.
  /// </summary>
  private static rdrqi GetRsa(string name)
  {
    bpafo hash = ParseHash(name);
    if (hash == null)
    {
      return null;
    }
    rdrqi value = CreateRsa(hash);
    return cache.GetOrAdd(name, value);
  }

  private static rdrqi GetDsa(string name)
  {
    bpafo hash = ParseHash(name);
    if (hash == null)
    {
      return null;
    }
    rdrqi value = CreateDsa(hash);
    return cache.GetOrAdd(name, value);
  }

  private static rdrqi GetDiffieHellman(string name)
  {
    bpafo hash = ParseHash(name);
    if (hash == null)
    {
      return null;
    }
    rdrqi value = CreateDiffieHellman(hash);
    return cache.GetOrAdd(name, value);
  }

  /// <summary>
  /// The name must be one of the eight names in FindEcdsaCurve; each branch pairs the found
  /// descriptor with a fixed hash through bpafo.getea and uses DigitalSignature with odric.ccbat.
  /// </summary>
  private static rdrqi GetEcdsa(string name, bool ignoreSupport)
  {
    krgyz<hnlmq> found = FindEcdsaCurve(name);
    if (found.ufeas)
    {
      return null;
    }
    hnlmq item = found.zqxrh();
    rdrqi value = null;
    BCryptAlgorithmCapability usage = BCryptAlgorithmCapability.DigitalSignature;
    if (name == bg.ck(8038))
    {
      value = new rdrqi(item, bpafo.getea(item, aarbj.bmtnd), odric.ccbat, usage);
    }
    else if (name == bg.ck(7950))
    {
      value = new rdrqi(item, bpafo.getea(item, aarbj.ssagx), odric.ccbat, usage);
    }
    else if (name == bg.ck(8150))
    {
      value = new rdrqi(item, bpafo.getea(item, aarbj.tqseg), odric.ccbat, usage);
    }
    else if (name == bg.ck(8107))
    {
      // The Brainpool and SecP256K1 entries need IsCurveSupported, and the 25519 entry needs
      // IsExtendedCurveSupported. With ignoreSupport the candidate is returned uncached; otherwise
      // a failed check leaves value null.
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.bmtnd), odric.ccbat, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(7238))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.ssagx), odric.ccbat, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(7293))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.yhadt), odric.ccbat, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(7906))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.bmtnd), odric.ccbat, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(65038))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.zlbhe), odric.ccbat, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsExtendedCurveSupported() ? candidate : null);
    }
    // Every name FindEcdsaCurve accepts has a branch above, so value is null here only after a
    // failed support check, and that null is what gets cached.
    return cache.GetOrAdd(name, value);
  }

  /// <summary>
  /// Mirrors GetEcdsa for key agreement, with DeriveKey and odric.kgblc. The P256, P384 and P521
  /// entries are unconditional; the Brainpool and SecP256K1 entries need IsCurveSupported, and the
  /// 25519 entry needs IsExtendedCurveSupported.
  /// </summary>
  private static rdrqi GetEcdh(string name, bool ignoreSupport)
  {
    krgyz<hnlmq> found = FindEcdhCurve(name);
    if (found.ufeas)
    {
      return null;
    }
    hnlmq item = found.zqxrh();
    rdrqi value = null;
    BCryptAlgorithmCapability usage = BCryptAlgorithmCapability.DeriveKey;
    if (name == bg.ck(8082))
    {
      value = new rdrqi(item, bpafo.getea(item, aarbj.bmtnd), odric.kgblc, usage);
    }
    else if (name == bg.ck(8065))
    {
      value = new rdrqi(item, bpafo.getea(item, aarbj.ssagx), odric.kgblc, usage);
    }
    else if (name == bg.ck(8116))
    {
      value = new rdrqi(item, bpafo.getea(item, aarbj.tqseg), odric.kgblc, usage);
    }
    else if (name == bg.ck(7216))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.bmtnd), odric.kgblc, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(7214))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.ssagx), odric.kgblc, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(7364))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.yhadt), odric.kgblc, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(8190))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.bmtnd), odric.kgblc, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsCurveSupported() ? candidate : null);
    }
    else if (name == bg.ck(7881))
    {
      rdrqi candidate = new rdrqi(item, bpafo.getea(item, aarbj.zlbhe), odric.kgblc, usage);
      if (ignoreSupport)
      {
        return candidate;
      }
      value = (IsExtendedCurveSupported() ? candidate : null);
    }
    return cache.GetOrAdd(name, value);
  }

  /// <summary>
  /// TryGetValue leaves value null on a miss, so a miss and a cached null both return null.
  /// </summary>
  private static rdrqi Lookup(string name)
  {
    cache.TryGetValue(name, out var value);
    return value;
  }

  /// <summary>
  /// Narrows first by length and then by one character, so at most one full string comparison runs.
  /// Example: a 19-character name with '3' at index 16 is compared only with the P384 entry. Null
  /// or any other name yields krgyz&lt;hnlmq&gt;.snfsr.
  /// </summary>
  private static krgyz<hnlmq> FindEcdsaCurve(string name)
  {
    string text = name;
    if (text != null)
    {
      switch (text.Length)
      {
        case 19:
          switch (text[16])
          {
            case '2':
              if (text == bg.ck(8038))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(8038), BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAlgorithmName.ECDsaP256, AsymmetricKeyAlgorithmId.ECDsa);
              }
              break;
            case '3':
              if (text == bg.ck(7950))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(7950), BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAlgorithmName.ECDsaP384, AsymmetricKeyAlgorithmId.ECDsa);
              }
              break;
            case '5':
              if (text == bg.ck(8150))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(8150), BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAlgorithmName.ECDsaP521, AsymmetricKeyAlgorithmId.ECDsa);
              }
              break;
          }
          break;
        case 26:
          switch (text[21])
          {
            case '2':
              if (text == bg.ck(8107))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(8107), BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.ECDSABrainpoolP256R1, AsymmetricKeyAlgorithmId.ECDsa);
              }
              break;
            case '3':
              if (text == bg.ck(7238))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(7238), BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.ECDSABrainpoolP384R1, AsymmetricKeyAlgorithmId.ECDsa);
              }
              break;
            case '5':
              if (text == bg.ck(7293))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(7293), BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.ECDSABrainpoolP512R1, AsymmetricKeyAlgorithmId.ECDsa);
              }
              break;
          }
          break;
        case 20:
          if (text == bg.ck(7906))
          {
            return (krgyz<hnlmq>)new hnlmq(bg.ck(7906), BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.EcdsaSecP256K1, AsymmetricKeyAlgorithmId.ECDsa);
          }
          break;
        case 21:
          if (text == bg.ck(65038))
          {
            return (krgyz<hnlmq>)new hnlmq(bg.ck(65038), BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAlgorithmName.Ecdsa25519, AsymmetricKeyAlgorithmId.ECDsa);
          }
          break;
      }
    }
    return krgyz<hnlmq>.snfsr;
  }

  /// <summary>
  /// Same scheme over the ECDH table: 18-character names split at index 15, 25-character names at
  /// index 20, and single entries at lengths 20 and 19. The P-curves use DiffieHellmanTag; the
  /// other entries use GenericECDHTag.
  /// </summary>
  private static krgyz<hnlmq> FindEcdhCurve(string name)
  {
    string text = name;
    if (text != null)
    {
      switch (text.Length)
      {
        case 18:
          switch (text[15])
          {
            case '2':
              if (text == bg.ck(8082))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(8082), BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.ECDiffieHellmanP256, AsymmetricKeyAlgorithmId.ECDH);
              }
              break;
            case '3':
              if (text == bg.ck(8065))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(8065), BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.ECDiffieHellmanP384, AsymmetricKeyAlgorithmId.ECDH);
              }
              break;
            case '5':
              if (text == bg.ck(8116))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(8116), BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAlgorithmName.ECDiffieHellmanP521, AsymmetricKeyAlgorithmId.ECDH);
              }
              break;
          }
          break;
        case 25:
          switch (text[20])
          {
            case '2':
              if (text == bg.ck(7216))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(7216), BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.ECDHBrainpoolP256R1, AsymmetricKeyAlgorithmId.ECDH);
              }
              break;
            case '3':
              if (text == bg.ck(7214))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(7214), BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.ECDHBrainpoolP384R1, AsymmetricKeyAlgorithmId.ECDH);
              }
              break;
            case '5':
              if (text == bg.ck(7364))
              {
                return (krgyz<hnlmq>)new hnlmq(bg.ck(7364), BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.ECDHBrainpoolP512R1, AsymmetricKeyAlgorithmId.ECDH);
              }
              break;
          }
          break;
        case 20:
          if (text == bg.ck(7881))
          {
            return (krgyz<hnlmq>)new hnlmq(bg.ck(7881), BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.Ecdh25519, AsymmetricKeyAlgorithmId.ECDH);
          }
          break;
        case 19:
          if (text == bg.ck(8190))
          {
            return (krgyz<hnlmq>)new hnlmq(bg.ck(8190), BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAlgorithmName.EcdhSecP256K1, AsymmetricKeyAlgorithmId.ECDH);
          }
          break;
      }
    }
    return krgyz<hnlmq>.snfsr;
  }

  /// <summary>
  /// True only when nlgdm.xmtxv is false and emyjp.jamec agrees; when xmtxv is true, emyjp is never
  /// asked.
  /// </summary>
  private static bool IsCurveSupported()
  {
    if (!nlgdm.xmtxv)
    {
      return emyjp.jamec();
    }
    return false;
  }

  /// <summary>
  /// Same rule as IsCurveSupported, asking emyjp.xfjey instead.
  /// </summary>
  private static bool IsExtendedCurveSupported()
  {
    if (!nlgdm.xmtxv)
    {
      return emyjp.xfjey();
    }
    return false;
  }

  /// <summary>
  /// Runs at most once per instance through lazyParameters and builds the parameters from the
  /// descriptor's BCrypt algorithm name.
  /// </summary>
  private khxja CreateParameters()
  {
    return new khxja(bfhfa);
  }
}
