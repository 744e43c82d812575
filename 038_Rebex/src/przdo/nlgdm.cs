/*
 * Provides static cryptography helpers and process-wide settings. It prepares keys, IVs and random
 * bytes for symmetric ciphers, converts RSA and DSA signatures, and picks a Diffie-Hellman
 * provider through ordered fallbacks. It signs and verifies RSA PKCS#1 hashes through a reflected
 * provider method, a managed hvcsl instance or the platform API, reads streams up to a size limit,
 * and checks that an assembly's public key hash is accepted. The FIPS-only flag xmtxv steers
 * several of these paths, so managed fallbacks throw instead of running while it is on. Options
 * are read and written through nnflr and llrdc with a null instance, and setting xmtxv bumps a
 * counter that callers poll with tqzia.
 */
namespace przdo;

using DiffieHellmanParameters = Rebex.Security.Cryptography.DiffieHellmanParameters;
using IGetSetOption = Rebex.Utils.IGetSetOption;
using AsymmetricAlgorithmProviderKind = Rebex.Security.Cryptography.AsymmetricAlgorithmProviderKind;
public static class nlgdm {
   internal const int gspmb = 0;
   /// <summary>
   /// Stays null until xmtxv is first read or set, then holds either the system FIPS policy or the
   /// value set explicitly.
   /// </summary>
   private static bool? fipsOnlyOverride;
   /// <summary>
   /// Tri-state cache shared between threads under cngLock: null means the febfa path has not been
   /// probed yet, false turns it off for every later call, and true means it worked or failed only
   /// for reasons tied to one key.
   /// </summary>
   private static bool? cngUsable;
   /// <summary>
   /// Built lazily on first use and reused after that; it holds whatever text the runtime produces
   /// for that error code.
   /// </summary>
   private static string badAlgorithmMessage;
   /// <summary>
   /// Written only by SetCustomApiKey after the signature check passes; IsTrustedKeyHash reads it
   /// as the second accepted hash.
   /// </summary>
   private static byte[] customKeyHash;
   private static bool preferLocalMachineStore;
   private static bool useNonSilentTransfer;
   private static bool forceAesCtr;
   private static bool relaxDateRangeCheck;
   const string CustomApiKeyOption = "CustomApiKey";
   const string UseNonSilentTransferOption = "UseNonSilentTransfer";
   const string ForceAesCtrOption = "ForceAesCtr";
   const string RelaxDateRangeCheckOption = "RelaxDateRangeCheck";
   const string PreferLocalMachineStoreOption = "PreferLocalMachineStore";
   const string IntrinsicsFunctionsEnabledOption = "IntrinsicsFunctionsEnabled";
   const string OldReinterpretCastEnabledOption = "OldReinterpretCastEnabled";
   /// <summary>
   /// The CryptoAPI algorithm identifier for SHA-1, passed as the int argument to the provider
   /// methods that zlmtg and swkyy find by reflection.
   /// </summary>
   const int CalgSha1 = 0x8008;
   /// <summary>
   /// Reads the CryptoConfig policy on every access; xmtxv copies it once and keeps that copy.
   /// </summary>
   internal static bool AllowOnlyFipsAlgorithms => System.Security.Cryptography.CryptoConfig.AllowOnlyFipsAlgorithms;

   /// <summary>
   /// On first read the getter seeds the cached value from the system policy, so later policy
   /// changes are not seen. The setter overrides it and calls qsrlx, so objects polling tqzia
   /// notice the change; reads never bump the counter.
   /// </summary>
   public static bool xmtxv {
      get {
         if (!fipsOnlyOverride.HasValue) {
            fipsOnlyOverride = AllowOnlyFipsAlgorithms;
         }

         return fipsOnlyOverride.Value;
      }
      set {
         fipsOnlyOverride = value;
         qsrlx();
      }
   }
   /// <summary>
   /// Checks one KeySizes range. For example, with Min 128, Max 256 and Skip 64, a size of 192
   /// gives offset 64, and 64 % 64 == 0, so it passes; 160 gives offset 32 and fails. A SkipSize of
   /// 0 allows only MinSize.
   /// </summary>
   internal static bool awceh(System.Security.Cryptography.KeySizes sizes, int size) {
      if (size < sizes.MinSize) {
         return false;
      }

      if (size > sizes.MaxSize) {
         return false;
      }

      int offset = size - sizes.MinSize;
      if (sizes.SkipSize == 0) {
         return offset == 0;
      }

      return offset % sizes.SkipSize == 0;
   }
   /// <summary>
   /// Returns true as soon as any range accepts the size; an empty array returns false.
   /// </summary>
   internal static bool ojzpa(System.Security.Cryptography.KeySizes[] legalSizes, int size) {
      for (int index = 0; index < legalSizes.Length; index++) {
         if (awceh(legalSizes[index], size)) {
            return true;
         }
      }

      return false;
   }
   /// <summary>
   /// Fills in a missing key or IV with random bytes and validates ones the caller supplied. A
   /// supplied key must match legalKeySizes in bits, but a generated key takes keySize/8 bytes with
   /// no check against that list. For example, AES in CBC mode with blockSize 128 and a null IV
   /// gets 16 random bytes.
   /// </summary>
   internal static void krujd(ref byte[] key, ref byte[] iv, int keySize, int blockSize, System.Security.Cryptography.CipherMode mode, System.Security.Cryptography.KeySizes[] legalKeySizes) {
      if (key == null) {
         key = gpdqm(keySize / 8);
      }
      else {
         bool valid = ojzpa(legalKeySizes, key.Length * 8);
         if (!valid) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(482));
         }
      }

      if (mode != System.Security.Cryptography.CipherMode.ECB) {
         if (iv == null) {
            iv = gpdqm(blockSize / 8);
         }
         else {
            // The IV must match the block size exactly; with blockSize 128, a 15-byte or 17-byte
            // IV throws.
            if (iv.Length * 8 != blockSize) {
               throw new System.Security.Cryptography.CryptographicException(bg.ck(400));
            }
         }

         return;
      }

      // ECB takes no IV, so any IV the caller passed is discarded here, whatever its length.
      iv = null;
      return;
   }
   public static System.Security.Cryptography.RandomNumberGenerator xvqdp() {
      return System.Security.Cryptography.RandomNumberGenerator.Create();
   }
   /// <summary>
   /// A length of zero returns an empty array without calling the generator; a negative length
   /// fails when the array is allocated.
   /// </summary>
   public static byte[] gpdqm(int length) {
      byte[] buffer = new byte[length];
      if (length > 0) {
         koxfz(buffer);
      }

      return buffer;
   }
   /// <summary>
   /// Each call creates a new generator through RandomNumberGenerator.Create.
   /// </summary>
   public static void koxfz(byte[] buffer) {
      xvqdp().GetBytes(buffer);
   }
   /// <summary>
   /// Every byte of the result is non-zero; a length of zero gives an empty array.
   /// </summary>
   internal static byte[] ttuiw(int length) {
      byte[] buffer = new byte[length];
      xvqdp().GetNonZeroBytes(buffer);
      return buffer;
   }
   /// <summary>
   /// RSA signatures pass through unchanged, and DSA signatures are converted by ejxpk.mpqgf with a
   /// fixed length of 40. wuiih makes the reverse conversion with ejxpk.bwbum. Unlike wuiih, this
   /// method does not check for null, so a null RSA signature is returned as null.
   /// </summary>
   public static byte[] hiqtp(byte[] signature, Rebex.Security.Certificates.KeyAlgorithm algorithm) {
      switch (algorithm) {
         case Rebex.Security.Certificates.KeyAlgorithm.RSA:
            return signature;

         case Rebex.Security.Certificates.KeyAlgorithm.DSA:
            return ejxpk.mpqgf(signature, 40);

         default:
            throw new System.Security.Cryptography.CryptographicException(bg.ck(385));
      }
   }
   public static byte[] wuiih(byte[] signature, Rebex.Security.Certificates.KeyAlgorithm algorithm) {
      if (signature == null) {
         throw new System.ArgumentNullException(bg.ck(32405));
      }

      switch (algorithm) {
         case Rebex.Security.Certificates.KeyAlgorithm.RSA:
            return signature;

         case Rebex.Security.Certificates.KeyAlgorithm.DSA:
            return ejxpk.bwbum(signature, 40);

         default:
            throw new System.Security.Cryptography.CryptographicException(bg.ck(385));
      }
   }
   /// <summary>
   /// Accepts only two encodings, matched by WebName without regard to case, and maps each to a
   /// ydwri format. The text is encoded with that encoding, wrapped in pkoif and serialised by
   /// qiytt.dznqq. Any other encoding throws ArgumentException.
   /// </summary>
   public static byte[] zsmdx(string text, System.Text.Encoding encoding) {
      if (text == null) {
         throw new System.ArgumentNullException(bg.ck(22062));
      }

      if (encoding == null) {
         throw new System.ArgumentNullException(bg.ck(21132));
      }

      var webName = encoding.WebName;
      // This starting value matches the first branch; since the else branch throws, a branch
      // always decides the final format.
      ydwri format = ydwri.qlwdv;
      if (webName.Equals(bg.ck(21041), System.StringComparison.OrdinalIgnoreCase)) {
         format = ydwri.qlwdv;
      }
      else if (webName.Equals(bg.ck(21137), System.StringComparison.OrdinalIgnoreCase)) {
         format = ydwri.noles;
      }
      else {
         throw new System.ArgumentException(bg.ck(422), bg.ck(21132));
      }

      byte[] data = encoding.GetBytes(text);
      return qiytt.dznqq(new pkoif(format, data));
   }
   /// <summary>
   /// Only the two CryptoServiceProvider classes report PublicOnly; any other type, or null,
   /// returns false.
   /// </summary>
   internal static bool qlmdz(System.Security.Cryptography.AsymmetricAlgorithm algorithm) {
      if (algorithm is System.Security.Cryptography.RSACryptoServiceProvider rsa) {
         return rsa.PublicOnly;
      }
      else if (algorithm is System.Security.Cryptography.DSACryptoServiceProvider dsa) {
         return dsa.PublicOnly;
      }
      else {
         return false;
      }
   }
   /// <summary>
   /// Builds a Diffie-Hellman key object from the parameters, and P is required. The key size in
   /// bits is eight times the byte length of mzwzo.riqoi(P); for example, a 256-byte modulus gives
   /// 2048. The reason string collects why the febfa path turned the key down and is appended to
   /// the final error.
   /// </summary>
   internal static ehhym iexhc(DiffieHellmanParameters key, AsymmetricAlgorithmProviderKind provider) {
      eukln result = null;
      if (key.P == null) {
         throw new System.Security.Cryptography.CryptographicException(bg.ck(3678));
      }

      byte[] modulus = mzwzo.riqoi(key.P);
      int keySize = modulus.Length * 8;
      string reason = bg.ck(3599);
      // Provider choice runs in a fixed order: the first path when it is requested or allowed by
      // default, then the febfa path, then AlgorithmFactory. An explicit provider that fails throws instead
      // of falling through to the next one.
      if (provider == AsymmetricAlgorithmProviderKind.BCrypt || (provider == default(AsymmetricAlgorithmProviderKind) && jsxqw.cohob())) {
         // emyjp.rkggl can return null, and a CryptographicException from fufzn is swallowed. In
         // either case an explicit BCrypt request throws just below, while the default falls
         // through to the next provider.
         tgrbq cngKey = emyjp.rkggl(keySize);
         if (cngKey != null) {
            try {
               cngKey.fufzn(key);
               return cngKey;
            }
            catch (System.Security.Cryptography.CryptographicException) {
            }
         }

         if (provider == AsymmetricAlgorithmProviderKind.BCrypt) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(3697));
         }
      }

      if (!xmtxv) {
         if (key.X == null) {
            // Outside FIPS-only mode, a key with no fwcni gets a copy carrying a generated eukln
            // value. The caller's DiffieHellmanParameters object is left untouched.
            if (xrpcj.kamdl || !xrpcj.eypsd) {
               key = new DiffieHellmanParameters { P = key.P, G = key.G, X = eukln.eoaxg(keySize) };
            }
         }
      }

      if (provider == default(AsymmetricAlgorithmProviderKind) || provider == AsymmetricAlgorithmProviderKind.CryptoApi) {
         bool? usable;
         lock (cngLock) {
            usable = cngUsable;
            if (!usable.HasValue) {
               // A false result is cached for good, so later calls skip the febfa path without
               // checking xrpcj or njooq again.
               if (xrpcj.ozbut || !njooq.qwmed()) {
                  usable = cngUsable = false;
               }
            }
         }

         // Continues when the state is unknown (null) or known to work (true).
         if (usable != false) {
            int exponentLength = 0;
            if (key.G != null) {
               exponentLength = mzwzo.vqoig(key.G);
            }

            bool unsupported = false;
            // A maximum of 0 marks the provider as unavailable, but the size check still runs
            // after it. For example, with a maximum of 0 and keySize 2048, the test 2048 > 0
            // replaces that reason with the size message.
            int maxKeySize = febfa.jonmq();
            if (maxKeySize == 0) {
               unsupported = true;
               reason = bg.ck(3617);
            }

            if (keySize > maxKeySize) {
               unsupported = true;
               reason = bg.ck(3825) + maxKeySize.ToString() + bg.ck(22393);
            }
            else if (keySize % 64 != 0) {
               unsupported = true;
               reason = bg.ck(3728);
            }
            else if ((modulus[0] & 128) == 0) {
               unsupported = true;
               reason = bg.ck(3762);
            }
            else if (exponentLength > modulus.Length) {
               unsupported = true;
               reason = bg.ck(3759);
            }

            // A CryptographicException keeps the provider marked usable, because only this key was
            // rejected, and its message becomes the reason. A SecurityException turns the provider
            // off for the rest of the process.
            if (unsupported == false) {
               bool created = false;
               try {
                  result = new febfa();
                  result.wthwq(key);
                  usable = true;
                  created = true;
               }
               catch (System.Security.Cryptography.CryptographicException error) {
                  usable = true;
                  reason = error.Message;
               }
               catch (System.Security.SecurityException) {
                  usable = false;
               }

               // This is always true at this point: each outcome of the try sets usable, and any
               // other exception type propagates out of the method.
               if (usable.HasValue == true) {
                  lock (cngLock) {
                     cngUsable = usable.Value;
                  }
               }

               if (created == true) {
                  return result;
               }
            }
         }

         if (provider == AsymmetricAlgorithmProviderKind.CryptoApi) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(3911));
         }
      }

      // FIPS-only mode never reaches the AlgorithmFactory fallback.
      if (xmtxv) {
         throw new System.Security.Cryptography.CryptographicException(bg.ck(3840));
      }

      // The factory fallback has its own limit from gjwjg.majby. Keys above it throw, and the
      // message carries the reason collected earlier.
      if (keySize > gjwjg.majby()) {
         throw new System.Security.Cryptography.CryptographicException(bg.ck(3994) + keySize.ToString() + bg.ck(4025) + reason);
      }
      else {
         result = AlgorithmFactory.GetDefaultProvider();
         result.wthwq(key);
         return result;
      }
   }
   /// <summary>
   /// Returns 8192 only when xrpcj.kamdl holds, FIPS-only mode is off and xrpcj.cqzbk is false;
   /// otherwise it returns 4096.
   /// </summary>
   internal static int ozxgu() {
      if (xrpcj.kamdl && !xmtxv && !xrpcj.cqzbk) {
         return 8192;
      }

      return 4096;
   }
   /// <summary>
   /// Uses the same condition that decides key generation in iexhc: outside FIPS-only mode, it
   /// returns 8192 when kamdl holds or eypsd does not; otherwise it returns 4096.
   /// </summary>
   internal static int qgolg() {
      if (!xmtxv && (xrpcj.kamdl || !xrpcj.eypsd)) {
         return 8192;
      }

      return 4096;
   }
   /// <summary>
   /// Treats the key as private only when D, P and Q are all non-empty; DP, DQ and InverseQ are not
   /// checked. For example, parameters with D but no P give false.
   /// </summary>
   internal static bool huays(System.Security.Cryptography.RSAParameters parameters) {
      bool hasD = parameters.D != null ? parameters.D.Length != 0 : false;
      bool hasP = parameters.P != null ? parameters.P.Length != 0 : false;
      bool hasQ = parameters.Q != null ? parameters.Q.Length != 0 : false;
      return hasP &&
            hasQ &&
            hasD;
   }
   /// <summary>
   /// A null X and an empty X both count as having no private part.
   /// </summary>
   internal static bool wovub(System.Security.Cryptography.DSAParameters parameters) {
      return parameters.X != null && parameters.X.Length != 0;
   }
   internal static bool smnlc(DiffieHellmanParameters key) {
      return key.X != null && key.X.Length != 0;
   }
   /// <summary>
   /// Verifies a PKCS#1 RSA signature over a precomputed hash. For the hash name equal to
   /// bg.ck(4006), it first tries a non-public RSACryptoServiceProvider method found by reflection,
   /// passing CalgSha1. If that method is missing, throws, or returns something other than a bool,
   /// it falls back to the managed hvcsl class. Other names are normalised by hvcsl.ohrre and
   /// passed to rsa.VerifyHash.
   /// </summary>
   internal static bool zlmtg(System.Security.Cryptography.RSA rsa, byte[] hash, string hashAlgorithm, byte[] signature) {
      if (rsa == null) {
         throw new System.ArgumentNullException(bg.ck(7705));
      }

      if (hash == null) {
         throw new System.ArgumentNullException(bg.ck(32400));
      }

      if (signature == null) {
         throw new System.ArgumentNullException(bg.ck(32405));
      }

      bool useManaged;
      // The == comparison on strings is ordinal and case-sensitive, so a hash name that differs
      // only in case takes the else branch.
      if (hashAlgorithm == bg.ck(4006)) {
         if (rsa is System.Security.Cryptography.RSACryptoServiceProvider provider && xrpcj.eypsd) {
            System.Reflection.MethodInfo method;
            try {
               // Any exception from the lookup is caught and treated as the method being absent.
               method = provider.GetType().GetMethod(bg.ck(4014), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {
               typeof(byte[]),
               typeof(int),
               typeof(byte[])
            }, null);
            }
            catch {
               method = null;
            }

            if (method != null) {
               // The signature is padded to the key length before the reflected call; the managed
               // path below gets the signature as the caller gave it.
               signature = scdqr(rsa, signature);
               try {
                  var outcome = method.Invoke(provider, new object[] { hash, CalgSha1, signature });
                  if (outcome is bool) {
                     return (bool)outcome;
                  }
               }
               catch (System.Reflection.TargetInvocationException) {
               }
            }
         }

         useManaged = true;
      }
      else {
         useManaged = false;
         hashAlgorithm = hvcsl.ohrre(hashAlgorithm);
      }

      if (useManaged) {
         if (xmtxv) {
            throw new System.Security.Cryptography.CryptographicException(string.Concat(bg.ck(3157), hashAlgorithm, bg.ck(3199)));
         }
         else {
            // Only the public parameters are exported, which is all that verification needs.
            var parameters = rsa.ExportParameters(false);
            using (var managed = new hvcsl()) {
               managed.ImportParameters(parameters);
               return managed.idmjv(hash, hashAlgorithm, signature);
            }
         }
      }
      else {
         return rsa.VerifyHash(hash, signature, new System.Security.Cryptography.HashAlgorithmName(hashAlgorithm), System.Security.Cryptography.RSASignaturePadding.Pkcs1);
      }
   }
   /// <summary>
   /// Left-pads the signature with zero bytes up to the key length. For a 2048-bit key (256 bytes),
   /// a 255-byte signature is copied to offset 1 with one leading zero. Signatures of that length
   /// or longer are returned as they are.
   /// </summary>
   static byte[] scdqr(System.Security.Cryptography.RSA rsa, byte[] signature) {
      int keyLength = rsa.KeySize / 8;
      if (signature.Length < keyLength) {
         var padded = new byte[keyLength];
         signature.CopyTo(padded, keyLength - signature.Length);
         signature = padded;
      }

      return signature;
   }
   /// <summary>
   /// Calls swkyy up to 16 times until the result is at least the key length in bytes. If every
   /// attempt is short, the last one is zero-padded by scdqr.
   /// </summary>
   internal static byte[] yykln(System.Security.Cryptography.RSA rsa, byte[] hash, string hashAlgorithm) {
      int keyLength = rsa.KeySize / 8;
      byte[] signature = null;
      for (int attempt = 16; attempt > 0; attempt--) {
         signature = swkyy(rsa, hash, hashAlgorithm);
         if (signature.Length >= keyLength) {
            return signature;
         }
      }

      return scdqr(rsa, signature);
   }
   /// <summary>
   /// The signing counterpart of zlmtg. It uses the same hash-name check and reflected provider,
   /// here with a (byte[], int) method, and any non-null byte array it returns is used. The managed
   /// path needs the private key to be exportable.
   /// </summary>
   internal static byte[] swkyy(System.Security.Cryptography.RSA rsa, byte[] hash, string hashAlgorithm) {
      System.Exception innerError = null;
      bool useManaged;
      if (hashAlgorithm == bg.ck(4006)) {
         if (rsa is System.Security.Cryptography.RSACryptoServiceProvider provider && xrpcj.eypsd) {
            System.Reflection.MethodInfo method;
            try {
               // As in zlmtg, a failed lookup leaves method null, and the code moves on to the
               // managed path.
               method = provider.GetType().GetMethod(bg.ck(3092), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {
               typeof(byte[]),
               typeof(int)
            }, null);
            }
            catch {
               method = null;
            }

            if (method != null) {
               try {
                  byte[] signature = method.Invoke(provider, new object[] { hash, CalgSha1 }) as byte[];
                  if (signature != null) {
                     return signature;
                  }
               }
               catch (System.Reflection.TargetInvocationException) {
               }
            }
         }

         useManaged = true;
      }
      else {
         useManaged = false;
         hashAlgorithm = hvcsl.ohrre(hashAlgorithm);
      }

      if (useManaged) {
         if (xmtxv) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(3101) + hashAlgorithm + bg.ck(3199));
         }
         else {
            System.Security.Cryptography.RSAParameters parameters;
            try {
               parameters = rsa.ExportParameters(true);
            }
            catch (System.Security.Cryptography.CryptographicException error) {
               // innerError is never assigned in this method, so the inner exception is always the
               // export error.
               throw new System.Security.Cryptography.CryptographicException(bg.ck(3101) + hashAlgorithm + bg.ck(3105), innerError ?? error);
            }

            using (var managed = new hvcsl()) {
               managed.ImportParameters(parameters);
               return managed.nrvxs(hash, hashAlgorithm);
            }
         }
      }
      else {
         return rsa.SignHash(hash, new System.Security.Cryptography.HashAlgorithmName(hashAlgorithm), System.Security.Cryptography.RSASignaturePadding.Pkcs1);
      }
   }
   /// <summary>
   /// Compares message text against the text the runtime builds for one error code. The match
   /// therefore depends on the runtime giving that same text for both, as in the same UI language.
   /// </summary>
   private static bool IsBadAlgorithmError(System.Security.Cryptography.CryptographicException error) {
      string message;
      if ((message = badAlgorithmMessage) == null) {
         badAlgorithmMessage = message = new System.Security.Cryptography.CryptographicException(unchecked((int)0x80090008)).Message;
      }

      return error.Message == message;
   }
   /// <summary>
   /// Reads the rest of the stream into one array, refusing more than maxLength bytes. A seekable
   /// stream is checked by Length before reading, and ReadExactly throws if fewer bytes are
   /// available. Other streams are copied in 1 KB chunks and checked after each chunk. For example,
   /// with maxLength 1500 the second chunk brings the total to 2048 and throws, while exactly
   /// maxLength bytes are accepted.
   /// </summary>
   internal static byte[] kruit(System.IO.Stream stream, int maxLength) {
      byte[] data;
      if (stream.CanSeek) {
         if (stream.Length > maxLength) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(3297));
         }

         data = new byte[(int)stream.Length];
         stream.ReadExactly(data, 0, data.Length);
      }
      else {
         using (var buffered = new System.IO.MemoryStream()) {
            var chunk = new byte[1024];
            int read;
            read = stream.Read(chunk, 0, chunk.Length);
            while (read > 0) {
               buffered.Write(chunk, 0, read);
               if (buffered.Length > maxLength) {
                  throw new System.Security.Cryptography.CryptographicException(bg.ck(3297));
               }

               read = stream.Read(chunk, 0, chunk.Length);
            }

            data = new byte[(int)buffered.Length];
            // The buffer must be rewound, because writing left its position at the end.
            buffered.Position = 0;
            buffered.ReadExactly(data, 0, data.Length);
         }
      }

      return data;
   }
   /// <summary>
   /// Asks emyjp.tksfy only when xrpcj.kamdl is set and xrpcj.zzkvt is not; otherwise it returns
   /// false.
   /// </summary>
   internal static bool yghyc {
      get {
         if (xrpcj.kamdl && !xrpcj.zzkvt) {
            return emyjp.tksfy();
         }

         return false;
      }
   }
   internal static ltfaq lwhuk(vvfjp keyInfo, bool flag) {
      return rdzlg.oxqtz(keyInfo, flag, true);
   }
   [System.Runtime.Versioning.SupportedOSPlatform("windows")]
   internal static System.Security.Cryptography.CspParameters mezxf(vvfjp keyInfo) {
      return pnvzl.xbfoq(keyInfo, false);
   }
   [System.Runtime.Versioning.SupportedOSPlatform("windows")]
   internal static System.Security.Cryptography.CspParameters trscp(bbaen keyInfo, string containerName) {
      using (var container = ulbjz.mhceh(keyInfo, new xqeyo(containerName))) {
         return container.frxus();
      }
   }
   [System.Runtime.Versioning.SupportedOSPlatform("windows")]
   internal static void gnppd(System.Security.Cryptography.CspParameters parameters) {
      pnvzl.jawlp(parameters, true);
   }
   [System.Runtime.Versioning.SupportedOSPlatform("windows")]
   internal static bbaen lqvlm(System.Security.Cryptography.CspParameters parameters) {
      using (var container = ulbjz.brzrw(parameters, true, true)) {
         return container.uqanr(true);
      }
   }
   [System.Runtime.Versioning.SupportedOSPlatform("windows")]
   internal static ltojo bxavv(System.Security.Cryptography.CspParameters parameters) {
      using (var container = ulbjz.brzrw(parameters, true, true)) {
         return container.nvemn();
      }
   }
   internal static System.Exception oayiw(string message) {
      return new System.Security.Cryptography.CryptographicException(message);
   }
   /// <summary>
   /// Hashes this assembly's own public key with SHA-1. The value is computed again on every call
   /// and never cached.
   /// </summary>
   static byte[] GetOwnPublicKeyHash() {
      byte[] publicKey = typeof(nlgdm).Assembly.GetName().GetPublicKey();
      return kudfu.avtsp(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, publicKey);
   }
   /// <summary>
   /// The Base64 value must decode to exactly 276 bytes: a 256-byte signature followed by a 20-byte
   /// key hash. Invalid Base64 is treated as empty input, so it fails the length check with the
   /// same error. The hash is verified with SHA-1 against the built-in signer key, and on any
   /// failure the previous customKeyHash stays in place.
   /// </summary>
   static void SetCustomApiKey(string value) {
      byte[] data;
      try {
         data = System.Convert.FromBase64String(value);
      }
      catch (System.FormatException) {
         data = new byte[0];
      }

      int expectedLength = 256 + 20;
      if (data.Length != expectedLength) {
         throw new System.InvalidOperationException(bg.ck(3229));
      }

      byte[] signature = new byte[256];
      byte[] keyHash = new byte[20];
      System.Array.Copy(data, 0, signature, 0, signature.Length);
      System.Array.Copy(data, signature.Length, keyHash, 0, keyHash.Length);
      var signerKey = new ltojo();
      signerKey.srngu(customKeySignerPublicKey, customKeySignerPublicKey.Length);
      using (var verifier = new ltfaq()) {
#pragma warning disable CS0618
         verifier.agwce(signerKey);
#pragma warning restore
         if (verifier.rvbax(keyHash, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, signature) == false) {
            throw new System.InvalidOperationException(bg.ck(3229));
         }
      }

      customKeyHash = keyHash;
   }
   /// <summary>
   /// Throws unless the SHA-1 hash of the assembly's public key is one that IsTrustedKeyHash
   /// accepts. Successes are cached by FullName, so later checks of the same assembly skip hashing;
   /// failures are not cached and are checked again each time.
   /// </summary>
   internal static void mjsgy(System.Reflection.Assembly assembly) {
      if (assembly == null) {
         throw new System.ArgumentNullException(bg.ck(21587));
      }

      string fullName = assembly.FullName;
      if (verifiedAssemblies.ContainsKey(fullName)) {
         return;
      }

      System.Reflection.AssemblyName assemblyName = assembly.GetName();
      byte[] publicKey = assemblyName.GetPublicKey();
      if (IsTrustedKeyHash(kudfu.avtsp(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, publicKey)) == false) {
         // The error message carries the public key token as lowercase hex from
         // BitConverter.ToString, with bg.ck(18532) removed.
         string token = System.BitConverter.ToString(assemblyName.GetPublicKeyToken()).Replace(bg.ck(18532), "").ToLowerInvariant();
         throw new System.InvalidOperationException(bg.ck(3251) + token + bg.ck(31974));
      }

      // With TryAdd, two threads verifying the same assembly at once leave one entry and no
      // exception.
      verifiedAssemblies.TryAdd(fullName, fullName);
   }
   /// <summary>
   /// Accepts a hash in a fixed order: the built-in hash, then the custom hash if one has been set,
   /// then the hash of this assembly's own key.
   /// </summary>
   static bool IsTrustedKeyHash(byte[] hash) {
      if (mzwzo.baoea(hash, trustedPublicKeyHash)) {
         return true;
      }

      byte[] candidate = customKeyHash;
      if (candidate != null) {
         if (mzwzo.baoea(hash, candidate)) {
            return true;
         }
      }

      candidate = GetOwnPublicKeyHash();
      if (mzwzo.baoea(hash, candidate)) {
         return true;
      }

      return false;
   }
   internal static bool rsled {
      get {
         return preferLocalMachineStore;
      }
      set {
         preferLocalMachineStore = value;
      }
   }
   internal static bool xqiwf {
      get {
         return useNonSilentTransfer;
      }
      set {
         useNonSilentTransfer = value;
      }
   }
   internal static bool degyg {
      get {
         return forceAesCtr;
      }
      set {
         forceAesCtr = value;
      }
   }
   internal static bool pdzap {
      get {
         return relaxDateRangeCheck;
      }
      set {
         relaxDateRangeCheck = value;
      }
   }
   static readonly object syncRoot = new object();
   /// <summary>
   /// Incremented only by qsrlx and read by tqzia.
   /// </summary>
   static int changeCounter = 0;
   /// <summary>
   /// Guards cngUsable between its read in iexhc and the write after probing.
   /// </summary>
   static readonly object cngLock = new object();
   /// <summary>
   /// Public key loaded through ltojo.srngu to verify custom API key signatures.
   /// </summary>
   static readonly byte[] customKeySignerPublicKey = new byte[] { 0x30, 0x82, 0x01, 0x22, 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00, 0x03, 0x82, 0x01, 0x0F, 0x00, 0x30, 0x82, 0x01, 0x0A, 0x02, 0x82, 0x01, 0x01, 0x00, 0xD0, 0xFB, 0xEF, 0xED, 0xE8, 0x2D, 0x57, 0x9E, 0xE3, 0x4C, 0xD3, 0x9C, 0x57, 0x9A, 0xBE, 0xD5, 0x48, 0x77, 0xBF, 0x8B, 0x59, 0xE2, 0xC2, 0xC3, 0x93, 0x3F, 0xC3, 0xDC, 0x8D, 0x8B, 0x83, 0xD5, 0xE6, 0x4C, 0xB7, 0x85, 0xA3, 0x61, 0x0B, 0x0F, 0x3E, 0xF0, 0x24, 0xA1, 0xC4, 0xB9, 0xE3, 0x94, 0x49, 0x62, 0xF7, 0xB7, 0x89, 0x98, 0xCE, 0xD5, 0x17, 0xDB, 0xDF, 0x3C, 0x84, 0xF3, 0x6F, 0x0E, 0xA2, 0x44, 0x6E, 0xEA, 0x88, 0xC5, 0xE9, 0x13, 0xF3, 0xAF, 0x5C, 0x7C, 0x8F, 0xE4, 0x7B, 0x79, 0x57, 0xEA, 0x25, 0x37, 0xA8, 0xDF, 0xF8, 0x17, 0x57, 0x6B, 0xD4, 0x1D, 0xC4, 0x7D, 0x6B, 0xC6, 0x93, 0x0A, 0x21, 0x3D, 0x62, 0x02, 0xBB, 0x8D, 0x82, 0xD5, 0xC3, 0x53, 0x12, 0x3A, 0xCF, 0x91, 0xC4, 0xBC, 0xDD, 0x6A, 0x35, 0xE4, 0x14, 0xD1, 0x55, 0xB0, 0x38, 0x8B, 0x48, 0xE2, 0x12, 0xBF, 0xFB, 0x0E, 0xD7, 0x05, 0x09, 0x6E, 0x51, 0xD1, 0x51, 0x7F, 0xE0, 0xB8, 0xFB, 0x79, 0x1D, 0xEE, 0x40, 0x29, 0x1D, 0x95, 0x1D, 0x96, 0x6E, 0xF1, 0x75, 0x84, 0xF5, 0x99, 0x95, 0x1D, 0x39, 0x61, 0xE7, 0x33, 0x51, 0x53, 0x0E, 0x77, 0xF4, 0xEB, 0xE5, 0x8B, 0x1B, 0x72, 0xA5, 0xB9, 0xF3, 0xA4, 0x92, 0x39, 0xE8, 0x0C, 0xD3, 0x5B, 0xAD, 0xE7, 0xBE, 0xF3, 0x03, 0x73, 0xD4, 0x02, 0x10, 0x7F, 0x2D, 0x0C, 0x2E, 0xD6, 0x3E, 0xED, 0x47, 0xCD, 0x60, 0xA0, 0xEF, 0x39, 0xE7, 0x66, 0x53, 0x2F, 0xFC, 0xF8, 0x70, 0xC1, 0x90, 0xAC, 0xB1, 0xE6, 0x53, 0xEF, 0x1C, 0x79, 0x77, 0x34, 0x62, 0xA9, 0x91, 0x20, 0xE4, 0x79, 0x93, 0x0D, 0x64, 0x2A, 0x76, 0x31, 0x48, 0xC7, 0x0B, 0xCB, 0x78, 0xCF, 0x35, 0xDD, 0xC1, 0x52, 0xCD, 0x65, 0xE2, 0x3C, 0x4D, 0xE9, 0x1B, 0x67, 0x76, 0xCF, 0x8E, 0x55, 0x02, 0x03, 0x01, 0x00, 0x01, };
   /// <summary>
   /// Compared first in IsTrustedKeyHash; its 20 bytes match the length of a SHA-1 hash.
   /// </summary>
   static readonly byte[] trustedPublicKeyHash = new byte[] { 0x77, 0x98, 0x82, 0xC9, 0x24, 0x0A, 0x26, 0x80, 0xAF, 0xED, 0xBA, 0x74, 0x5D, 0x65, 0x72, 0x89, 0x78, 0x38, 0x46, 0x1C };
   /// <summary>
   /// Keyed by assembly FullName; the value is the same string and is never read.
   /// </summary>
   static readonly System.Collections.Concurrent.ConcurrentDictionary<string, object> verifiedAssemblies = new System.Collections.Concurrent.ConcurrentDictionary<string, object>();
   public static void llrdc(object instance, string name, object value) {
      // A null instance with a recognised name sets a process-wide option. Any other combination
      // is passed to an IGetSetOption instance, or throws when the instance is not one.
      if (instance == null && name != null) {
         // A value that is not a string throws before SetCustomApiKey runs; a valid string
         // replaces the custom hash only if its signature checks out.
         if (name == bg.ck(3398)) {
            string key = value as string;
            if (value is string == false) {
               throw new System.ArgumentException(bg.ck(3569));
            }

            SetCustomApiKey(key);
            return;
         }
         else if (name == bg.ck(3443)) {
            // Every boolean option needs a boxed bool; anything else, including null, throws
            // ArgumentException.
            if (value is bool) {
               rsled = (bool)value;
               return;
            }
            else {
               throw new System.ArgumentException(bg.ck(3569));
            }
         }
         else if (name == bg.ck(3435)) {
            if (value is bool) {
               xqiwf = (bool)value;
               return;
            }
            else {
               throw new System.ArgumentException(bg.ck(3569));
            }
         }
         else if (name == bg.ck(3356)) {
            if (value is bool) {
               degyg = (bool)value;
               return;
            }
            else {
               throw new System.ArgumentException(bg.ck(3569));
            }
         }
         else if (name == bg.ck(3336)) {
            if (value is bool) {
               pdzap = (bool)value;
               return;
            }
            else {
               throw new System.ArgumentException(bg.ck(3569));
            }
         }
         else if (name == bg.ck(3388)) {
            // This option does not store a flag: true calls qlbex.uarkw and false calls
            // qlbex.kctyl.
            if (value is bool enabled) {
               if (enabled) {
                  qlbex.uarkw();
                  return;
               }
               else {
                  qlbex.kctyl();
                  return;
               }
            }
            else {
               throw new System.ArgumentException(bg.ck(3569));
            }
         }
         else if (name == bg.ck(3547)) {
            return;
         }
      }

      if (instance is IGetSetOption target) {
         target.SetOption(name, value);
      }
      else {
         throw new System.InvalidOperationException(bg.ck(3559));
      }
   }
   /// <summary>
   /// The read counterpart of llrdc, and it reads the same names except the custom API key. With a
   /// null instance that name, like any unknown name, falls through and throws
   /// InvalidOperationException.
   /// </summary>
   public static object nnflr(object instance, string name) {
      if (instance == null) {
         if (name == bg.ck(3443)) {
            return rsled;
         }
         else if (name == bg.ck(3435)) {
            return xqiwf;
         }
         else if (name == bg.ck(3356)) {
            return degyg;
         }
         else if (name == bg.ck(3336)) {
            return pdzap;
         }
         else if (name == bg.ck(3388)) {
            // Returns the live state from qlbex.teohp rather than a stored field.
            return qlbex.teohp();
         }
         else if (name == bg.ck(3547)) {
            return false;
         }
      }

      if (instance is IGetSetOption target) {
         return target.GetOption(name);
      }
      else {
         throw new System.InvalidOperationException(bg.ck(3559));
      }
   }
   /// <summary>
   /// Increments atomically and returns the new count; each call marks one change to observers.
   /// </summary>
   internal static int qsrlx() {
      return System.Threading.Interlocked.Increment(ref changeCounter);
   }
   /// <summary>
   /// Each observer keeps its own lastSeen. For example, with lastSeen 3 and the counter at 4, the
   /// method returns true and sets lastSeen to 4; the next call returns false until qsrlx runs
   /// again.
   /// </summary>
   internal static bool tqzia(ref int lastSeen) {
      int current = changeCounter;
      bool changed = lastSeen != current;
      if (changed) {
         lastSeen = current;
      }

      return changed;
   }
}
