/*
 * Implements DSA signing and verification on the fxedy big-integer type, exposed through the DSA
 * base class and the ehhym, ydybv and khwqg interfaces. The constructors record only a key size in
 * 512..8192 and an optional seed. The key fields are filled by ImportParameters, either by a
 * caller or through the DsaKeyFactory that sckqn hands out for a matching algorithm name. Signing
 * and verifying take 20-byte hashes and use a fixed 40-byte r-then-s layout. ExportParameters
 * passes its output through wjmwg so that each value has a width tied to P or Q.
 */
using System;
using System.Security.Cryptography;
using System.Resources;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Security;
using System.Collections.Generic;

using przdo;

namespace przdo
{
    public class kuzbd : DSA,ehhym,ydybv,khwqg
    {
        internal const int qftde = 512;

        internal const int wvmnx = 8192;

        private fxedy primeP;

        private fxedy primeQ;

        private fxedy generator;

        /// <summary>
        /// Exported as J. When J is missing on import, it is derived as (P - 1) / Q.
        /// </summary>
        private fxedy cofactor;

        /// <summary>
        /// Copied from DSAParameters.Counter on import, and exported only together with the private
        /// parameters.
        /// </summary>
        private int counter;

        /// <summary>
        /// Kept from an import only when it is at least 20 bytes, and exported as a clone.
        /// </summary>
        private byte[] seed;

        /// <summary>
        /// Null when the imported parameters had no X, or an empty one. Signing needs it.
        /// </summary>
        private fxedy privateKey;

        /// <summary>
        /// Taken from Y, or computed from G and X modulo P when Y is absent.
        /// </summary>
        private fxedy publicKey;

        public kuzbd()
          : this((int)1024, null, false)
          {
        }

        public kuzbd(int keySize)
          : this(keySize, null, false)
          {
        }

        public kuzbd(int keySize, byte[] seed)
          : this(keySize, seed, false)
          {
        }

        internal kuzbd(bool allowRestricted)
          : this((int)1024, null, allowRestricted)
          {
        }

        /// <summary>
        /// Every public constructor ends here with allowRestricted false, so it throws whenever
        /// nlgdm.xmtxv is set; only the internal constructor can pass true. The seed array is kept
        /// by reference, not cloned. LegalKeySizes allows each size from 512 to 8192 in steps of 1.
        /// </summary>
        private kuzbd(int keySize, byte[] seed, bool allowRestricted)
        {
            if (!allowRestricted && nlgdm.xmtxv)
            {
                throw new CryptographicException(bg.ck(2093));
            }
            this.seed = seed;
            // The restriction test comes first, so a restricted environment reports that error
            // even when the size is also invalid.
            if (keySize < 512 || keySize > 8192)
            {
                throw new ArgumentException(bg.ck(482), bg.ck(2301));
            }
            KeySizeValue = keySize;
            LegalKeySizesValue = new KeySizes[1]
            {
        new KeySizes(512, 8192, 1)
            };
        }

        public override string SignatureAlgorithm
        {
            get
            {
                return bg.ck(2277);
            }
        }

        public override string KeyExchangeAlgorithm
        {
            get
            {
                // Null because DSA only signs and offers no key exchange.
                return null;
            }
        }

        public override string ToXmlString(bool includePrivateParameters)
        {
            throw new NotSupportedException(bg.ck(2059));
        }

        public override void FromXmlString(string xmlString)
        {
            throw new NotSupportedException(bg.ck(2059));
        }

        string ehhym.plgvy
        {
            get
            {
                // A fixed prefix followed by the decimal key size, so a 1024-bit key ends in
                // "1024".
                return bg.ck(7709) + KeySizeValue.ToString();
            }
        }

        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId ehhym.tdogy
        {
            get
            {
                return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA;
            }
        }

        /// <summary>
        /// Adds carry to a big-endian number, starting at the last byte and moving the overflow
        /// leftward. It returns a new array and leaves the input unchanged. A carry out of the
        /// first byte is dropped: {0x00, 0xFF} plus 1 gives {0x01, 0x00}, while {0xFF, 0xFF} plus 1
        /// wraps to {0x00, 0x00}.
        /// </summary>
        private static byte[] AddToBigEndian(byte[] value, int carry)
        {
            byte[] result = new byte[value.Length];
            for (int i = value.Length - 1; i >= 0; i--)
            {
                int sum = carry + value[i];
                result[i] = (byte)(sum & 0xFF);
                carry = sum >> 8;
            }
            return result;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Use CryptoHelper.EncodeSignature instead.", false)]
        public static byte[] jykyi(byte[] signature)
        {
            return nlgdm.wuiih(signature, Rebex.Security.Certificates.KeyAlgorithm.DSA);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Use CryptoHelper.DecodeSignature instead.", false)]
        public static byte[] lervj(byte[] signature)
        {
            return nlgdm.hiqtp(signature, Rebex.Security.Certificates.KeyAlgorithm.DSA);
        }

        /// <summary>
        /// Requires P, Q and G, then gives each value a fixed width. G and Y go through mzwzo.ulqia
        /// with P's byte length, and X with Q's byte length. DSAParameters is a struct passed by
        /// value, so the reshaped fields reach the caller only through the return value.
        /// </summary>
        internal static DSAParameters wjmwg(DSAParameters parameters)
        {
            if (parameters.P == null)
            {
                throw new CryptographicException(bg.ck(2224));
            }
            if (parameters.Q == null)
            {
                throw new CryptographicException(bg.ck(2218));
            }
            if (parameters.G == null)
            {
                throw new CryptographicException(bg.ck(2396));
            }
            int pLength = parameters.P.Length;
            int qLength = parameters.Q.Length;
            int jLength = parameters.J != null ? parameters.J.Length : 0;
            parameters.G = mzwzo.ulqia(parameters.G, pLength, pLength, nlgdm.oayiw);
            if (parameters.Y != null)
            {
                parameters.Y = mzwzo.ulqia(parameters.Y, pLength, pLength, nlgdm.oayiw);
            }
            if (parameters.X != null)
            {
                parameters.X = mzwzo.ulqia(parameters.X, qLength, qLength, nlgdm.oayiw);
            }
            if (parameters.J != null)
            {
                // (jLength + 3 | 3) - 3 rounds the length up to a multiple of 4. For 5 it gives (8
                // | 3) - 3 = 8; 4 stays 4 and 0 stays 0.
                parameters.J = mzwzo.xnrdn(parameters.J, (jLength + 3 | 3) - 3);
            }
            return parameters;
        }

        /// <summary>
        /// Needs both P and the public key, so it throws until ImportParameters has run. Each value
        /// is written with miqyw(false) and then width-aligned by wjmwg.
        /// </summary>
        public override DSAParameters ExportParameters(bool includePrivateParameters)
        {
            if (primeP == null || publicKey == null)
            {
                throw new CryptographicException(bg.ck(2422));
            }
            DSAParameters result = default(DSAParameters);
            result.P = primeP.miqyw(false);
            result.Q = primeQ.miqyw(false);
            result.G = generator.miqyw(false);
            result.J = cofactor.miqyw(false);
            result.Y = publicKey.miqyw(false);
            // Counter, Seed and X are included only on request. Seed stays null when none was kept
            // on import.
            if (includePrivateParameters)
            {
                result.Counter = counter;
                if (seed != null)
                {
                    // The stored seed is cloned so callers cannot alter it through the exported
                    // array.
                    result.Seed = (byte[])seed.Clone();
                }
                result.X = privateKey.miqyw(false);
            }
            return wjmwg(result);
        }

        public override void ImportParameters(DSAParameters parameters)
        {
            // Either Y or X is enough, because a missing Y is computed from X at the end.
            if (parameters.P == null || parameters.Q == null || parameters.G == null || (parameters.Y == null && parameters.X == null))
            {
                throw new CryptographicException(bg.ck(2327));
            }
            primeP = fxedy.hrjwz(parameters.P);
            primeQ = fxedy.hrjwz(parameters.Q);
            generator = fxedy.hrjwz(parameters.G);
            counter = parameters.Counter;
            // The size comes from P alone. When this range check throws, primeP, primeQ,
            // generator, counter and KeySizeValue have already been replaced.
            KeySizeValue = primeP.yszdh();
            if (KeySizeValue < 512 || KeySizeValue > 8192)
            {
                throw new CryptographicException(bg.ck(2356), KeySizeValue.ToString());
            }
            if (parameters.J == null || parameters.J.Length == 0)
            {
                // Without J, the cofactor is (P - 1) / Q. For P = 23 and Q = 11 that is 22 / 11 =
                // 2.
                cofactor = (primeP - (fxedy)1) / primeQ;
            }
            else
            {
                cofactor = fxedy.hrjwz(parameters.J);
            }
            // An empty X counts as absent and leaves a public-only key.
            if (parameters.X == null || parameters.X.Length == 0)
            {
                privateKey = null;
            }
            else
            {
                privateKey = fxedy.hrjwz(parameters.X);
            }
            // Seeds shorter than 20 bytes are dropped rather than stored.
            if (parameters.Seed != null && parameters.Seed.Length >= 20)
            {
                seed = (byte[])parameters.Seed.Clone();
            }
            else
            {
                seed = null;
            }
            if (parameters.Y != null)
            {
                publicKey = fxedy.hrjwz(parameters.Y);
            }
            else
            {
                // Y = G^X mod P, as DSA defines it. With P = 23, G = 4 and X = 3 this gives 64 mod
                // 23 = 18.
                publicKey = generator.tlayy(privateKey, primeP);
            }
        }

        /// <summary>
        /// Returns the bare Y bytes from miqyw(false), without the wjmwg alignment that
        /// ExportParameters applies.
        /// </summary>
        internal byte[] skype()
        {
            if (publicKey == null)
            {
                throw new CryptographicException(bg.ck(2422));
            }
            return publicKey.miqyw(false);
        }

        CspParameters khwqg.frxus()
        {
            // This key is not tied to CSP parameters, so callers always get null.
            return null;
        }

        ltojo khwqg.ngtvv()
        {
            return new ltojo(ExportParameters(false));
        }

        bbaen khwqg.uqanr(bool includePrivateParameters)
        {
            return new bbaen(ExportParameters(true));
        }

        /// <summary>
        /// Computes a DSA signature on a 20-byte hash: r = (G^k mod P) mod Q and s = k^-1 (H + X r)
        /// mod Q. Here k comes from fxedy.amyjo with the bounds 1 and primeQ - fxedy.upruu. A
        /// private key must have been imported.
        /// </summary>
        public override byte[] CreateSignature(byte[] rgbHash)
        {
            if (rgbHash == null)
            {
                throw new ArgumentNullException(bg.ck(2348));
            }
            // Only 20-byte hashes (the SHA-1 length) are accepted. Other sizes throw instead of
            // being truncated.
            if (rgbHash.Length != 20)
            {
                throw new ArgumentException(bg.ck(2516));
            }
            fxedy hash = fxedy.hrjwz(rgbHash);
            fxedy k = fxedy.amyjo((fxedy)1, primeQ - fxedy.upruu);
            fxedy r = generator.tlayy(k, primeP).hhrbr(primeQ);
            fxedy s = (k.bahfv(primeQ) * (hash + privateKey * r)).hhrbr(primeQ);
            Span<byte> rBytes = r.miqyw(false);
            Span<byte> sBytes = s.miqyw(false);
            // r and s are right-aligned in 20-byte halves with leading zeros, so a 19-byte r
            // starts at offset 1. The layout assumes both values fit in 20 bytes, which means Q
            // has at most 160 bits.
            byte[] signature = new byte[40];
            rBytes.CopyTo(signature.AsSpan((20 - rBytes.Length)..));
            sBytes.CopyTo(signature.AsSpan((40 - sBytes.Length)..));
            return signature;
        }

        /// <summary>
        /// Checks a 40-byte signature, r then s, with the DSA equations: w = s^-1 mod Q, u1 = H w
        /// mod Q and u2 = r w mod Q. The signature holds when (G^u1 * Y^u2 mod P) mod Q equals r.
        /// </summary>
        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {
            if (rgbHash == null)
            {
                throw new ArgumentNullException(bg.ck(2348));
            }
            if (rgbSignature == null)
            {
                throw new ArgumentNullException(bg.ck(2507));
            }
            // Wrong lengths return false rather than throwing; only null arguments throw.
            if (rgbHash.Length != 20 || rgbSignature.Length != 40)
            {
                return false;
            }
            byte[] rPart = new byte[20];
            byte[] sPart = new byte[20];
            Array.Copy(rgbSignature, 0, rPart, 0, 20);
            Array.Copy(rgbSignature, 20, sPart, 0, 20);
            fxedy r = fxedy.hrjwz(rPart);
            fxedy s = fxedy.hrjwz(sPart);
            // r and s must lie in 1..Q-1. A value that changes under reduction by Q is Q or
            // larger; for example r = Q reduces to 0 and is refused.
            if (r == (fxedy)0 || s == (fxedy)0 || r.hhrbr(primeQ) != r || s.hhrbr(primeQ) != s)
            {
                return false;
            }
            fxedy hash = fxedy.hrjwz(rgbHash);
            fxedy w = s.bahfv(primeQ);
            fxedy u1 = (hash * w).hhrbr(primeQ);
            fxedy u2 = (r * w).hhrbr(primeQ);
            // u1 and u2 are reused to hold G^u1 mod P and Y^u2 mod P.
            u1 = generator.tlayy(u1, primeP);
            u2 = publicKey.tlayy(u2, primeP);
            return (u1 * u2).hhrbr(primeP).hhrbr(primeQ) == r;
        }

        public byte[] ymyoi(byte[] hash)
        {
            return CreateSignature(hash);
        }

        public bool awhyq(byte[] hash, byte[] signature)
        {
            return VerifySignature(hash, signature);
        }

        /// <summary>
        /// Hashes data with the given algorithm and signs the digest. The algorithm must produce 20
        /// bytes, or CreateSignature throws ArgumentException.
        /// </summary>
        public byte[] qioyf(byte[] data, HashAlgorithm hashAlgorithm)
        {
            if (data == null)
            {
                throw new ArgumentNullException(bg.ck(22345));
            }
            if (hashAlgorithm == null)
            {
                throw new ArgumentNullException(bg.ck(2548));
            }
            byte[] hash = hashAlgorithm.ComputeHash(data);
            return ymyoi(hash);
        }

        /// <summary>
        /// Uses the same hashing step for verification. A digest that is not 20 bytes makes the
        /// result false.
        /// </summary>
        public bool myibh(byte[] data, HashAlgorithm hashAlgorithm, byte[] signature)
        {
            if (data == null)
            {
                throw new ArgumentNullException(bg.ck(22345));
            }
            if (hashAlgorithm == null)
            {
                throw new ArgumentNullException(bg.ck(2548));
            }
            byte[] hash = hashAlgorithm.ComputeHash(data);
            return awhyq(hash, signature);
        }

        bool ydybv.czgvy(rsjjs parameters)
        {
            // Only SHA1 with hgueb.krpni padding is reported as supported. fhldt applies the same
            // test but throws instead of returning false.
            if (parameters.HashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
            {
                return false;
            }
            if (parameters.Padding != hgueb.krpni)
            {
                return false;
            }
            return true;
        }

        byte[] ydybv.lmrji(byte[] hash, rsjjs parameters)
        {
            // The parameters are not examined here, unlike in fhldt.
            return CreateSignature(hash);
        }

        bool ydybv.fhldt(byte[] hash, byte[] signature, rsjjs parameters)
        {
            if (parameters.HashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
            {
                throw new CryptographicException(bg.ck(6355));
            }
            if (parameters.Padding != hgueb.krpni)
            {
                throw new CryptographicException(bg.ck(2553));
            }
            return VerifySignature(hash, signature);
        }

        /// <summary>
        /// Releases nothing, and the key fields stay set after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Returns a factory only for names that jhege.vjutg parses as DSA with a size in
        /// 512..8192. Any other name, or a set nlgdm.xmtxv, yields null rather than an exception.
        /// </summary>
        internal static itggd sckqn(string algorithmName)
        {
            if (nlgdm.xmtxv)
            {
                return null;
            }
            if (!jhege.vjutg(algorithmName, out var algorithm, out var keySize))
            {
                return null;
            }
            if (algorithm != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
            {
                return null;
            }
            if (keySize < 512 || keySize > 8192)
            {
                return null;
            }
            return new DsaKeyFactory();
        }

        /// <summary>
        /// Builds keys by importing parameters into a fresh kuzbd from the default constructor,
        /// which throws when nlgdm.xmtxv is set. fnzri refuses to create a key without parameters.
        /// </summary>
        private class DsaKeyFactory : itggd
        {
            public ehhym beycr(bbaen privateKeyInfo)
            {
                DSAParameters parameters = privateKeyInfo.zztey();
                kuzbd key = new kuzbd();
                key.ImportParameters(parameters);
                return key;
            }

            public ehhym fgemb(ltojo publicKeyInfo)
            {
                DSAParameters parameters = publicKeyInfo.pgvxu();
                kuzbd key = new kuzbd();
                key.ImportParameters(parameters);
                return key;
            }

            public ehhym fnzri()
            {
                throw new NotSupportedException(bg.ck(2453));
            }
        }
    }

}
