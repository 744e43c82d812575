/*
 * Implements Ed25519 signing and verification with SHA-512 behind the library's key and
 * sign/verify interfaces. The curve is -x²+y²=1+dx²y² modulo 2^255-19. An instance holds a 32-byte
 * seed, a 32-byte encoded public point, or both, and computes derived data lazily:
 * EnsurePrivateKey hashes and clamps the seed into a scalar and public point, EnsurePublicKey
 * decodes the stored public bytes, and each cross-checks the other once both exist. Point
 * arithmetic runs in projective extended coordinates (Add, Double, Multiply), and
 * EncodePoint/TryDecodePoint convert to and from the 32-byte form. The nested KeyFactory, returned
 * by sbvle, builds instances from key info or fresh seed bytes.
 */
using Rebex;
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;
using nvhnt = Rebex.Security.Cryptography.Interfaces.ISignVerifyMessage;

namespace przdo {
    /// <summary>
    /// An Ed25519 key pair in which either half may be absent; privateData and publicData are
    /// caches filled on first use and never cleared.
    /// </summary>
    internal class ipupi : ehhym, khwqg, nvhnt {
        private const int KeySizeBits = 256;
        private const int SupportedHashAlgorithm = 5;
        /// <summary>
        /// The 32-byte seed, not the clamped scalar; the scalar is derived from its SHA-512 hash.
        /// </summary>
        private byte[] privateKey;
        private byte[] publicKey;
        private ipupi.PrivateKeyData privateData;
        private ipupi.PublicKeyData publicData;
        private static readonly fxedy FieldPrime;
        private static readonly fxedy CurveD;
        private static readonly fxedy GroupOrder;
        private static readonly fxedy SqrtMinusOne;
        private static readonly fxedy BaseY;
        private static readonly fxedy BaseX;
        private static readonly ipupi.ExtendedPoint BasePoint;
        /// <summary>
        /// At least one key must be given, and any key that is given must be exactly 32 bytes; no
        /// curve check happens here, so an undecodable public key only fails later in
        /// EnsurePublicKey.
        /// </summary>
        public ipupi(byte[] privateKey, byte[] publicKey) {
            if (privateKey == null) {
                if (publicKey == null) {
                    throw new System.ArgumentException(bg.ck(60392));
                }
            }
            if (privateKey != null && privateKey.Length != 32) {
                throw new System.ArgumentException(bg.ck(60338));
            }
            if (publicKey != null && publicKey.Length != 32) {
                throw new System.ArgumentException(bg.ck(59474));
            }
            this.privateKey = privateKey;
            this.publicKey = publicKey;
        }
        /// <summary>
        /// Returns the public key bytes, deriving them from the seed on first access when none were
        /// supplied.
        /// </summary>
        internal byte[] vsdyq {
            get {
                if (publicKey == null) {
                    publicKey = ComputePublicKey();
                    // Fills publicData from the already computed point, so EnsurePublicKey later
                    // skips decoding and the consistency check trivially passes.
                    publicData = new ipupi.PublicKeyData(privateData.PublicPoint);
                }
                return publicKey;
            }
        }
        string ehhym.plgvy {
            get {
                return bg.ck(7902);
            }
        }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId ehhym.tdogy {
            get {
                return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa;
            }
        }
        int ehhym.KeySize {
            get {
                return KeySizeBits;
            }
        }
        System.Security.Cryptography.CspParameters khwqg.frxus() {
            return null;
        }
        ltojo khwqg.ngtvv() {
            return new ltojo(ltose.nrann((dyuiq)bg.ck(28978), (dyuiq)bg.ck(28978)), vsdyq);
        }
        /// <summary>
        /// Needs the seed; the public key is passed alongside, derived if necessary through vsdyq.
        /// </summary>
        bbaen khwqg.uqanr(bool p0) {
            if (privateKey == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(1860));
            }
            return new bbaen(ltose.nrann((dyuiq)bg.ck(28978), (dyuiq)bg.ck(28978)), mzwzo.rjhmi(privateKey, vsdyq), vsdyq, new System.Nullable<Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId>(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa));
        }
        /// <summary>
        /// Deterministic signing: nonce r = SHA-512(second half of the expanded seed || message)
        /// mod L, R = r·B, k = SHA-512(R || A || message) mod L, and s = (r + k·a) mod L, where a
        /// is the clamped scalar and A the encoded public key.
        /// </summary>
        byte[] nvhnt.SignMessage(byte[] message, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm) {
            // The hash argument only selects the mode; the value must be 5 or the call throws, and
            // the message is hashed internally with SHA-512 regardless.
            if ((int)hashAlgorithm != SupportedHashAlgorithm) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(59469));
            }
            EnsurePrivateKey();
            byte[] expandedSeed = privateData.ExpandedSeed;
            fxedy scalar = privateData.Scalar;
            byte[] publicKeyBytes = privateData.PublicKeyBytes;
            byte[] buffer = new byte[32 + message.Length];
            // Bytes 32..63 of the 64-byte seed hash form the nonce prefix; bytes 0..31 became the
            // scalar.
            System.Buffer.BlockCopy(expandedSeed, 32, buffer, 0, 32);
            System.Buffer.BlockCopy(message, 0, buffer, 32, message.Length);
            fxedy r = HashToScalar(buffer);
            byte[] encodedR = EncodePoint(Multiply(r, BasePoint));
            // R and A are both 32 bytes, so the message lands at offset 64, matching the layout
            // that VerifyMessage rebuilds.
            buffer = new byte[encodedR.Length + publicKeyBytes.Length + message.Length];
            encodedR.CopyTo(buffer, 0);
            publicKeyBytes.CopyTo(buffer, 32);
            System.Buffer.BlockCopy(message, 0, buffer, 64, message.Length);
            fxedy k = HashToScalar(buffer);
            fxedy s = (r + k * scalar).hhrbr(GroupOrder);
            // Signature layout: 32-byte encoded R followed by s written at offset 32.
            byte[] signature = new byte[64];
            encodedR.CopyTo(signature, 0);
            edfki.icmim(s, signature, 32);
            return signature;
        }
        /// <summary>
        /// Checks s·B == R + k·A with k recomputed from R, the public key and the message.
        /// </summary>
        bool nvhnt.VerifyMessage(byte[] message, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] signature) {
            if ((int)hashAlgorithm != SupportedHashAlgorithm) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(59469));
            }
            // A wrongly sized signature yields false rather than an exception, but an undecodable
            // stored public key still throws from GetPublicPoint.
            if (signature.Length != 64) {
                return false;
            }
            byte[] publicKeyBytes = vsdyq;
            ipupi.ExtendedPoint publicPoint = GetPublicPoint();
            ipupi.ExtendedPoint r;
            bool decoded = TryDecodePoint(signature, 0, out r);
            fxedy s = ReadInteger(signature, 32, 32);
            // Rejects a non-decodable R and any s outside [0, L), so s and s+L cannot both verify.
            if (!decoded || s < (fxedy)0 || s >= GroupOrder) {
                return false;
            }
            byte[] buffer = new byte[64 + message.Length];
            System.Buffer.BlockCopy(signature, 0, buffer, 0, 32);
            System.Buffer.BlockCopy(publicKeyBytes, 0, buffer, 32, 32);
            System.Buffer.BlockCopy(message, 0, buffer, 64, message.Length);
            fxedy k = HashToScalar(buffer);
            ipupi.ExtendedPoint left = Multiply(s, BasePoint);
            ipupi.ExtendedPoint product = Multiply(k, publicPoint);
            ipupi.ExtendedPoint right = Add(r, product);
            // Equals compares affine x and y by cross-multiplying with Z, so two different
            // projective representations of one point match.
            return left.Equals(right);
        }
        private ipupi.ExtendedPoint GetPublicPoint() {
            EnsurePublicKey();
            return publicData.Point;
        }
        /// <summary>
        /// Calling vsdyq first lets a private-only key set publicData directly from the derived
        /// point before the null test.
        /// </summary>
        private void EnsurePublicKey() {
            byte[] publicKeyBytes = vsdyq;
            if (publicData != null) {
                return;
            }
            ipupi.ExtendedPoint point;
            if (!TryDecodePoint(publicKeyBytes, 0, out point)) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(59496));
            }
            publicData = new ipupi.PublicKeyData(point);
            // When a seed is also present, verifies the supplied public key matches it.
            CheckKeyConsistency();
        }
        private byte[] ComputePublicKey() {
            EnsurePrivateKey();
            return privateData.PublicKeyBytes;
        }
        /// <summary>
        /// Expands the seed once: SHA-512 of the seed, clamp the low half into the scalar, multiply
        /// the base point, and encode the result.
        /// </summary>
        private void EnsurePrivateKey() {
            if (privateData != null) {
                return;
            }
            if (privateKey == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(59395));
            }
            ipupi.SeedData seed = new ipupi.SeedData(privateKey);
            fxedy scalar = GetSecretScalar(seed);
            ipupi.ExtendedPoint point = Multiply(scalar, BasePoint);
            byte[] encoded = EncodePoint(point);
            privateData = new ipupi.PrivateKeyData(scalar, seed.Hash, point, encoded);
            CheckKeyConsistency();
        }
        /// <summary>
        /// Only acts when both halves are loaded; a mismatch between the supplied public key and
        /// the one derived from the seed throws.
        /// </summary>
        private void CheckKeyConsistency() {
            if (privateData == null || publicData == null) {
                return;
            }
            if (publicData.Point.Equals(privateData.PublicPoint)) {
                return;
            }
            throw new System.Security.Cryptography.CryptographicException(bg.ck(59448));
        }
        private static fxedy ModP(fxedy value) {
            return value.hhrbr(FieldPrime);
        }
        private static fxedy InvertModP(fxedy value) {
            // Fermat inversion: value^(p-2) mod p; a zero input has no inverse and yields zero.
            return value.tlayy(FieldPrime - (fxedy)2, FieldPrime);
        }
        private static byte[] Sha512(byte[] data) {
            return Sha512(data, 0, data.Length);
        }
        private static byte[] Sha512(byte[] data, int offset, int count) {
            return kudfu.ambuj(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, data, offset, count);
        }
        private static fxedy ReadInteger(byte[] data) {
            return ReadInteger(data, 0, data.Length, null);
        }
        private static fxedy ReadInteger(byte[] data, int offset, int length) {
            return ReadInteger(data, offset, length, null);
        }
        /// <summary>
        /// With an adjust callback the bytes are first copied, so the caller's array is never
        /// changed; offset resets to 0 because the copy starts at index 0.
        /// </summary>
        private static fxedy ReadInteger(byte[] data, int offset, int length, System.Action<byte[]> adjust) {
            byte[] bytes = data;
            if (adjust != null) {
                bytes = new byte[length];
                System.Buffer.BlockCopy(data, offset, bytes, 0, length);
                offset = 0;
                adjust(bytes);
            }
            return fxedy.wzlwg(bytes, offset, length, 1);
        }
        private static fxedy HashToScalar(byte[] data) {
            // Reduces the 64-byte SHA-512 digest, read as one integer, modulo the group order L.
            return ReadInteger(Sha512(data)).hhrbr(GroupOrder);
        }
        /// <summary>
        /// Extended-coordinate addition for a = -1 using 2d; it is complete, so it also works when
        /// p == q or either is the identity.
        /// </summary>
        private static ipupi.ExtendedPoint Add(ipupi.ExtendedPoint p, ipupi.ExtendedPoint q) {
            fxedy a = ModP((p.Y - p.X) * (q.Y - q.X));
            fxedy b = ModP((p.Y + p.X) * (q.Y + q.X));
            fxedy c = ModP(p.T * (fxedy)2 * CurveD * q.T);
            fxedy d = ModP(p.Z * (fxedy)2 * q.Z);
            fxedy e = b - a;
            fxedy f = d - c;
            fxedy g = d + c;
            fxedy h = b + a;
            return new ipupi.ExtendedPoint(e * f, g * h, f * g, e * h);
        }
        /// <summary>
        /// Doubling, which needs neither d nor T of the input; C = 2Z² and G = A - B (X² - Y²)
        /// reflect a = -1.
        /// </summary>
        private static ipupi.ExtendedPoint Double(ipupi.ExtendedPoint p) {
            fxedy a = ModP(p.X * p.X);
            fxedy b = ModP(p.Y * p.Y);
            fxedy c = ModP((fxedy)2 * p.Z * p.Z);
            fxedy sum = ModP(p.X + p.Y);
            fxedy h = a + b;
            fxedy e = h - ModP(sum * sum);
            fxedy g = a - b;
            fxedy f = c + g;
            return new ipupi.ExtendedPoint(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
        }
        /// <summary>
        /// Right-to-left double-and-add: for 5 (binary 101), bit 0 adds P and doubles to 2P, bit 1
        /// only doubles to 4P, bit 2 adds 4P, giving 5P. A zero scalar returns the identity.
        /// </summary>
        private static ipupi.ExtendedPoint Multiply(fxedy scalar, ipupi.ExtendedPoint point) {
            ipupi.ExtendedPoint result = ipupi.ExtendedPoint.Identity;
            while (scalar > (fxedy)0) {
                if (edfki.aytax(scalar)) {
                    result = Add(result, point);
                }
                point = Double(point);
                scalar >>= 1;
            }
            return result;
        }
        private static fxedy RecoverX(fxedy y, bool negative) {
            fxedy x;
            if (!TryRecoverX(y, negative, out x)) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(59599));
            }
            return x;
        }
        /// <summary>
        /// Solves x² = (y²-1)/(d·y²+1) and picks the root whose lowest bit equals the sign flag; y
        /// values not below p are rejected so each point has one encoding.
        /// </summary>
        private static bool TryRecoverX(fxedy y, bool negative, out fxedy x) {
            x = (fxedy)0;
            if (y >= FieldPrime) {
                return false;
            }
            fxedy xSquared = (y * y - (fxedy)1) * InvertModP(CurveD * y * y + (fxedy)1);
            // x = 0 has no odd counterpart, so a set sign bit with x = 0 is invalid.
            if (xSquared == 0) {
                if (negative) {
                    return false;
                }
                return true;
            }
            // Candidate root via exponent (p+3)/8; if its square is -x², multiplying by the square
            // root of -1 corrects it, and if neither works x² is not a square.
            fxedy root = xSquared.tlayy((FieldPrime + (fxedy)3) / (fxedy)8, FieldPrime);
            if (ModP(root * root - xSquared) != 0) {
                root = ModP(root * SqrtMinusOne);
            }
            if (ModP(root * root - xSquared) != 0) {
                return false;
            }
            if (edfki.aytax(root) != negative) {
                root = FieldPrime - root;
            }
            x = root;
            return true;
        }
        /// <summary>
        /// Converts to affine x and y, stores y in 32 bytes and puts the lowest bit of x into the
        /// top bit of byte 31, which y never uses since y &lt; 2^255.
        /// </summary>
        private static byte[] EncodePoint(ipupi.ExtendedPoint point) {
            fxedy zInverse = InvertModP(point.Z);
            fxedy x = ModP(point.X * zInverse);
            fxedy y = ModP(point.Y * zInverse);
            byte[] encoded = new byte[32];
            edfki.wfxsa(y, encoded);
            if (edfki.aytax(x)) {
                encoded[31] |= 128;
            }
            return encoded;
        }
        /// <summary>
        /// Throws when fewer than 32 bytes follow offset, but returns false with the identity for
        /// bytes that are not a valid point.
        /// </summary>
        private static bool TryDecodePoint(byte[] data, int offset, out ipupi.ExtendedPoint point) {
            if (offset + 32 > data.Length) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(59627));
            }
            bool negative = false;
            // Reads the sign bit and clears it on a private copy before y is interpreted.
            fxedy y = ReadInteger(data, offset, 32, bytes => {
                negative = (bytes[31] & 128) == 128;
                bytes[31] &= 127;
            });
            fxedy x;
            if (TryRecoverX(y, negative, out x) && IsOnCurve(x, y)) {
                point = new ipupi.ExtendedPoint(x, y, (fxedy)1, ModP(x * y));
                return true;
            }
            point = ipupi.ExtendedPoint.Identity;
            return false;
        }
        /// <summary>
        /// Checks y² - x² = 1 + d·x²·y² mod p; TryDecodePoint calls it after TryRecoverX as a
        /// second check.
        /// </summary>
        private static bool IsOnCurve(fxedy x, fxedy y) {
            fxedy xSquared = x * x;
            fxedy ySquared = y * y;
            return ModP(ySquared - xSquared - (fxedy)1 - CurveD * xSquared * ySquared) == 0;
        }
        /// <summary>
        /// Clamps the first 32 hash bytes, byte 31 being most significant: clears the low three
        /// bits so the scalar is a multiple of 8, clears bit 255 and sets bit 254.
        /// </summary>
        private static fxedy GetSecretScalar(ipupi.SeedData seed) {
            return ReadInteger(seed.Hash, 0, 32, bytes => {
                bytes[31] = (byte)(bytes[31] & 127);
                bytes[31] |= 64;
                bytes[0] &= 248;
            });
        }
        /// <summary>
        /// Returns null when nlgdm.xmtxv is set, when the name does not parse, or when it is not
        /// EdDsa with a 256-bit size.
        /// </summary>
        internal static itggd sbvle(string algorithm) {
            if (nlgdm.xmtxv) {
                return null;
            }
            Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId;
            int keySize;
            if (!jhege.vjutg(algorithm, out algorithmId, out keySize)) {
                return null;
            }
            if (algorithmId != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa || keySize != KeySizeBits) {
                return null;
            }
            return new ipupi.KeyFactory();
        }
        /// <summary>
        /// Order matters: CurveD and every inversion need FieldPrime, RecoverX needs CurveD and
        /// SqrtMinusOne, and BasePoint needs BaseX; BaseY = 4/5 mod p and the even x root is
        /// chosen.
        /// </summary>
        static ipupi() {
            FieldPrime = edfki.dwfdm(fxedy.vebwe, (fxedy)255) - (fxedy)19;
            CurveD = ModP((fxedy)(-121665) * InvertModP((fxedy)121666));
            GroupOrder = edfki.dwfdm(fxedy.vebwe, (fxedy)252) + edfki.jxlqt(bg.ck(59541));
            SqrtMinusOne = fxedy.vebwe.tlayy((FieldPrime - (fxedy)1) / (fxedy)4, FieldPrime);
            BaseY = ModP((fxedy)4 * InvertModP((fxedy)5));
            BaseX = RecoverX(BaseY, false);
            BasePoint = new ipupi.ExtendedPoint(BaseX, BaseY, (fxedy)1, ModP(BaseX * BaseY));
        }
        /// <summary>
        /// Cached results of seed expansion; ExpandedSeed is the whole 64-byte hash, of which
        /// signing uses only the upper half.
        /// </summary>
        private class PrivateKeyData {
            private fxedy scalar;
            private byte[] expandedSeed;
            private ipupi.ExtendedPoint publicPoint;
            private byte[] publicKeyBytes;
            public fxedy Scalar {
                get {
                    return scalar;
                }
                private set {
                    scalar = value;
                }
            }
            public byte[] ExpandedSeed {
                get {
                    return expandedSeed;
                }
                private set {
                    expandedSeed = value;
                }
            }
            public ipupi.ExtendedPoint PublicPoint {
                get {
                    return publicPoint;
                }
                private set {
                    publicPoint = value;
                }
            }
            public byte[] PublicKeyBytes {
                get {
                    return publicKeyBytes;
                }
                private set {
                    publicKeyBytes = value;
                }
            }
            public PrivateKeyData(fxedy scalar, byte[] expandedSeed, ipupi.ExtendedPoint publicPoint, byte[] publicKeyBytes) {
                Scalar = scalar;
                ExpandedSeed = expandedSeed;
                PublicPoint = publicPoint;
                PublicKeyBytes = publicKeyBytes;
            }
        }
        private class PublicKeyData {
            private ipupi.ExtendedPoint point;
            public ipupi.ExtendedPoint Point {
                get {
                    return point;
                }
                private set {
                    point = value;
                }
            }
            public PublicKeyData(ipupi.ExtendedPoint point) {
                Point = point;
            }
        }
        /// <summary>
        /// Only the first 32 bytes of the seed are hashed; the constructor of ipupi has already
        /// enforced that length.
        /// </summary>
        private class SeedData {
            private byte[] seed;
            private byte[] hash;
            public byte[] Seed {
                get {
                    return seed;
                }
                private set {
                    seed = value;
                }
            }
            public byte[] Hash {
                get {
                    return hash;
                }
                private set {
                    hash = value;
                }
            }
            public SeedData(byte[] seed) {
                Seed = seed;
                Hash = ipupi.Sha512(seed, 0, 32);
            }
        }
        /// <summary>
        /// Projective point (X:Y:Z:T) with affine x = X/Z, y = Y/Z and T = X·Y/Z; coordinates are
        /// not kept reduced to a single canonical form.
        /// </summary>
        private struct ExtendedPoint {
            public fxedy X;
            public fxedy Y;
            public fxedy Z;
            public fxedy T;
            public ExtendedPoint(fxedy x, fxedy y, fxedy z, fxedy t) {
                X = x;
                Y = y;
                Z = z;
                T = t;
            }
            /// <summary>
            /// T is not compared since it follows from X, Y and Z for valid points.
            /// </summary>
            public override bool Equals(object obj) {
                ipupi.ExtendedPoint other = (ipupi.ExtendedPoint)obj;
                if (ipupi.ModP(X * other.Z - other.X * Z) != 0) {
                    return false;
                }
                if (ipupi.ModP(Y * other.Z - other.Y * Z) != 0) {
                    return false;
                }
                return true;
            }
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            public override string ToString() {
                return ToString(bg.ck(59580));
            }
            public string ToString(string format) {
                return string.Format(bg.ck(59554), new object[]{
                    edfki.xcqar(X, format),
                    edfki.xcqar(Y, format),
                    edfki.xcqar(Z, format),
                    edfki.xcqar(T, format)
                });
            }
            /// <summary>
            /// The neutral element (0, 1).
            /// </summary>
            public static readonly ipupi.ExtendedPoint Identity = new ipupi.ExtendedPoint((fxedy)0, (fxedy)1, (fxedy)1, (fxedy)0);
        }
        /// <summary>
        /// Builds instances for the factory lookup in sbvle.
        /// </summary>
        private class KeyFactory : itggd {
            public ehhym beycr(bbaen privateKeyInfo) {
                return new ipupi(privateKeyInfo.qayob(), privateKeyInfo.ckpva());
            }
            /// <summary>
            /// A public-only key; signing through it throws once the seed is needed.
            /// </summary>
            public ehhym fgemb(ltojo publicKeyInfo) {
                return new ipupi(null, publicKeyInfo.uhlsp());
            }
            public ehhym fnzri() {
                // A new key seeded with 32 bytes from nlgdm.ttuiw; its public key is derived on
                // first use.
                return new ipupi(nlgdm.ttuiw(32), null);
            }
        }
    }
}
