/*
 * Implements Ed25519 signing and verification in managed big-integer arithmetic, for a key pair
 * made from a 32-byte private seed, a 32-byte encoded public key, or both. The seed is expanded
 * lazily into a clamped scalar, a hash prefix and the public point. A supplied public key is
 * decoded lazily into a curve point. Both results are cached, and once both exist they are checked
 * against each other. Signing and verification combine the hash-to-scalar, point multiplication
 * and point encoding helpers, with points kept in extended projective coordinates. The nested
 * Factory builds instances from key info structures or a random seed, and gdqng hands it out only
 * for an EdDsa 256-bit algorithm name outside FIPS-only mode.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using pvqbv = przdo.ehhym;
using pygxh = przdo.khwqg;
using ISignVerifyMessage = Rebex.Security.Cryptography.Interfaces.ISignVerifyMessage;
using uqomr = przdo.itggd;
using kklmx = przdo.jhege;
using bribj = przdo.mzwzo;
using ObjectIdentifier = przdo.dyuiq;


// https://tools.ietf.org/html/rfc8032


namespace swhhl
{

	/// <summary>
	/// Represents an Edwards-curve digital signature algorithm with Curve25519 and SHA-512.
	/// </summary>
	internal class baxgh : pvqbv, pygxh, ISignVerifyMessage
	{
		/// <summary>
		/// Both key halves are 32 bytes, so the reported size is 256 bits; gdqng also requires this
		/// value when it matches an algorithm name.
		/// </summary>
		private const int KeySizeBits = 256;

		/// <summary>
		/// The raw 32-byte seed as given, or null for a public-only instance; it is hashed and
		/// never used directly as the scalar.
		/// </summary>
		private byte[] privateKey;
		private byte[] publicKey;
		/// <summary>
		/// Cache filled by EnsurePrivateKeyExpanded, holding the clamped scalar, the full SHA-512
		/// digest of the seed and the derived public point with its encoding.
		/// </summary>
		private ExpandedPrivateKey expandedKey;
		/// <summary>
		/// Cache of the public key as a curve point, filled either when the public key is derived
		/// from the seed or when a supplied encoding is decoded.
		/// </summary>
		private DecodedPublicKey decodedKey;


		/// <summary>
		/// Initializes a new instance of the <see cref="baxgh"/> class with the specified key.
		/// </summary>
		/// <param name="privateKey">The private key (can be null if only public key is available).</param>
		/// <param name="publicKey">The public key (can be null if only private key is available).</param>
		/// <exception cref="ArgumentException">
		/// One of the keys is invalid, probably of unsupported length.
		/// </exception>
		public baxgh(byte[] privateKey, byte[] publicKey)
		{
			// Either key alone is enough: a private-only instance derives its public key, while a
			// public-only one can verify but not sign or export a private key.
			if (privateKey == null && publicKey == null)
				throw new ArgumentException("At least one key has to be specified.");
			if (privateKey != null && privateKey.Length != 32)
				throw new ArgumentException("Private key has invalid length.");
			if (publicKey != null && publicKey.Length != 32)
				throw new ArgumentException("Public key has invalid length.");

			CryptoHelper.EnsureAlgorithmTesting("Ed25519Managed");

			this.privateKey = privateKey;
			this.publicKey = publicKey;
		}


		#region keys

		/// <summary>
		/// Returns the encoded public key, deriving it from the seed on first use when none was
		/// supplied. The derived point is stored as decodedKey at the same time, so a derived key
		/// is never decoded again.
		/// </summary>
		internal byte[] bksmt
		{
			get
			{
				if (publicKey == null)
				{
					publicKey = ComputePublicKey();
					decodedKey = new DecodedPublicKey(expandedKey.PublicPoint);
				}

				return publicKey;
			}
		}

		#endregion


		#region overrides

		string pvqbv.plgvy
		{
			get
			{
				return "ed25519-sha512";
			}
		}

		AsymmetricKeyAlgorithmId pvqbv.tdogy
		{
			get { return AsymmetricKeyAlgorithmId.EdDsa; }
		}

		int pvqbv.KeySize
		{
			get { return KeySizeBits; }
		}

		#endregion


		#region key export

		/// <summary>
		/// This managed key has no CSP parameters, so null is returned.
		/// </summary>
		System.Security.Cryptography.CspParameters pygxh.frxus()
		{
			return null;
		}

		/// <summary>
		/// The public key info uses the same object identifier for algorithm and parameters,
		/// followed by the 32-byte encoded public key, which is derived first if needed.
		/// </summary>
		przdo.ltojo pygxh.ngtvv()
		{
			return new przdo.ltojo(
				przdo.ltose.nrann((ObjectIdentifier)"1.3.101.112", (ObjectIdentifier)"1.3.101.112"),
				this.bksmt);
		}

		/// <summary>
		/// Export needs the private seed and throws CryptographicException without it; the encoded
		/// public key is fetched, and derived if missing, so it can be passed along with the seed.
		/// </summary>
		przdo.bbaen pygxh.uqanr(bool includePrivate)
		{
			byte[] secret = privateKey;
			if (secret == null)
				throw new CryptographicException("Private key is not available.");

			byte[] encodedPublicKey = this.bksmt;

			return new przdo.bbaen(
				przdo.ltose.nrann((ObjectIdentifier)"1.3.101.112", (ObjectIdentifier)"1.3.101.112"),
				bribj.rjhmi(secret, encodedPublicKey),
				encodedPublicKey,
				AsymmetricKeyAlgorithmId.EdDsa);
		}

		#endregion

		#region signing

		/// <summary>
		/// Signs deterministically: the nonce r comes from hashing the secret prefix with the
		/// message, so the same key and message always give the same 64-byte signature R || S. Any
		/// hash other than SHA-512 is rejected.
		/// </summary>
		byte[] ISignVerifyMessage.SignMessage(byte[] message, HashingAlgorithmId hashAlgorithm)
		{
			if (hashAlgorithm != HashingAlgorithmId.SHA512)
				throw new CryptographicException("Only SHA-512 is supported.");


			// Signing needs the expanded key, so this throws CryptographicException for a
			// public-only instance.
			this.EnsurePrivateKeyExpanded();

			// generate a signature using https://ed25519.cr.yp.to/ed25519-20110926.pdf

			byte[] seedHash = expandedKey.Hash;
			// a is the clamped scalar taken from the first half of the seed digest; the second
			// half serves as the secret prefix copied below.
			drafs a = expandedKey.Scalar;
			byte[] encodedA = expandedKey.EncodedPublicKey;

			byte[] part;

			// r = H(prefix + message)

			part = new byte[32 + message.Length];
			// Bytes 32..63 of the seed digest form the prefix, so the hashed buffer is the prefix
			// followed by the whole message.
			Buffer.BlockCopy(seedHash, 32, part, 0, 32);
			Buffer.BlockCopy(message, 0, part, 32, message.Length);
			drafs r = HashToScalar(part);


			// encode R = [r]B, contains Y and the lowest bit of X

			byte[] sig1 = EncodePoint(MultiplyPoint(r, BasePoint));


			// s = (r + H(enc[R]+enc[A]+message) * a) mod l

			part = new byte[sig1.Length + encodedA.Length + message.Length];
			// R fills bytes 0..31 and the encoded public key bytes 32..63, since both encodings
			// are always 32 bytes.
			sig1.CopyTo(part, 0);
			encodedA.CopyTo(part, 32);
			Buffer.BlockCopy(message, 0, part, 64, message.Length);

			drafs h1 = HashToScalar(part);
			// Reducing mod the group order L keeps s below L, so it fits in the 32 bytes written
			// next and passes the S < L check in VerifyMessage.
			drafs s1 = (r + h1 * a).qvfla(GroupOrder);


			byte[] sig = new byte[64];

			sig1.CopyTo(sig, 0);
			// S is written little-endian into bytes 32..63 of the zeroed array, so short values
			// need no explicit padding.
			hvyec.yqftc(s1, sig, 32);

			return sig;
		}

		/// <summary>
		/// Checks [S]B == R + [h]A with h = H(R || A || message) mod L. Malformed signatures (wrong
		/// length, R not on the curve, S out of range) yield false, while an invalid or mismatching
		/// public key throws from GetPublicPoint instead.
		/// </summary>
		bool ISignVerifyMessage.VerifyMessage(byte[] message, HashingAlgorithmId hashAlgorithm, byte[] signature)
		{
			if (hashAlgorithm != HashingAlgorithmId.SHA512)
				throw new CryptographicException("Only SHA-512 is supported.");

			if (signature.Length != 64)
				return false;


			// verify a signature using https://ed25519.cr.yp.to/ed25519-20110926.pdf

			byte[] encodedA = this.bksmt;
			// Decoding the public key here may throw CryptographicException rather than return
			// false.
			Point A = this.GetPublicPoint();

			Point R;
			// R is read from the first 32 signature bytes; if no curve point can be recovered, the
			// signature is rejected.
			if (!TryDecodePoint(signature, 0, out R))
				return false;

			drafs S = DecodeInt(signature, 32, 32);
			// Rejecting S >= L stops a second valid signature from being formed by adding L to S.
			if (S < 0 || S >= GroupOrder)
				return false;


			// H(enc[R]+enc[A]+message)

			byte[] part = new byte[64 + message.Length];
			// The hash covers the signature's R bytes exactly as given, not a re-encoding of the
			// decoded point.
			Buffer.BlockCopy(signature, 0, part, 0, 32);
			Buffer.BlockCopy(encodedA, 0, part, 32, 32);
			Buffer.BlockCopy(message, 0, part, 64, message.Length);

			drafs h = HashToScalar(part);


			// [S]B = R + [H(enc[R]+enc[A]+message)]A

			Point c = MultiplyPoint(S, BasePoint);
			Point c2 = MultiplyPoint(h, A);
			Point c3 = AddPoints(R, c2);

			// Equality is projective, so the differing Z values of the two sides do not matter.
			return c.Equals(c3);
		}

		#endregion


		#region helpers

		private Point GetPublicPoint()
		{
			EnsurePublicKeyDecoded();
			return decodedKey.Point;
		}

		/// <summary>
		/// bksmt is read first because, for a private-only instance, that call derives the key and
		/// sets decodedKey, which makes the early return take effect. A supplied encoding that is
		/// not a curve point throws, and a decoded point is compared with the expanded private key
		/// when one exists.
		/// </summary>
		private void EnsurePublicKeyDecoded()
		{
			byte[] encodedPublicKey = this.bksmt;

			if (decodedKey != null)
				return;

			Point point;
			if (TryDecodePoint(encodedPublicKey, 0, out point))
				decodedKey = new DecodedPublicKey(point);
			else
				throw new CryptographicException("Public key is invalid.");

			this.CheckKeyConsistency();
		}

		private byte[] ComputePublicKey()
		{
			this.EnsurePrivateKeyExpanded();
			return expandedKey.EncodedPublicKey;
		}

		/// <summary>
		/// Runs its work at most once per instance. The consistency check afterwards catches a
		/// supplied public key that belongs to another seed, if that key was already decoded.
		/// </summary>
		private void EnsurePrivateKeyExpanded()
		{
			if (expandedKey != null)
				return;

			if (privateKey == null)
				throw new CryptographicException("Private key is required.");

			HashedSeed seed = new HashedSeed(privateKey);

			drafs scalar = GetSecretScalar(seed);
			Point publicPoint = MultiplyPoint(scalar, BasePoint);
			byte[] encodedPublicKey = EncodePoint(publicPoint);

			expandedKey = new ExpandedPrivateKey(scalar, seed.Hash, publicPoint, encodedPublicKey);

			this.CheckKeyConsistency();
		}

		/// <summary>
		/// Does nothing until both caches are filled, so the comparison happens in whichever of the
		/// two ensure methods fills its cache second.
		/// </summary>
		private void CheckKeyConsistency()
		{
			if (expandedKey == null || decodedKey == null)
				return;

			if (decodedKey.Point.Equals(expandedKey.PublicPoint))
				return;

			throw new CryptographicException("Public key does not correspond to the private key.");
		}

		/// <summary>
		/// Bundle of the values derived from one seed; Hash is the full 64-byte digest, whose first
		/// half gave the scalar and whose second half is the signing prefix.
		/// </summary>
		private class ExpandedPrivateKey
		{
			private drafs scalar;
			private byte[] hash;
			private Point publicPoint;
			private byte[] encodedPublicKey;

			public drafs Scalar { get { return scalar; } private set { scalar = value; } }
			public byte[] Hash { get { return hash; } private set { hash = value; } }
			public Point PublicPoint { get { return publicPoint; } private set { publicPoint = value; } }
			public byte[] EncodedPublicKey { get { return encodedPublicKey; } private set { encodedPublicKey = value; } }

			public ExpandedPrivateKey(drafs scalar, byte[] hash, Point publicPoint, byte[] encodedPublicKey)
			{
				this.Scalar = scalar;
				this.Hash = hash;
				this.PublicPoint = publicPoint;
				this.EncodedPublicKey = encodedPublicKey;
			}
		}

		private class DecodedPublicKey
		{
			private Point point;

			public Point Point { get { return point; } private set { point = value; } }

			public DecodedPublicKey(Point point)
			{
				this.Point = point;
			}
		}

		/// <summary>
		/// Only the first 32 bytes of the seed are hashed; the constructor of the outer class
		/// guarantees exactly 32.
		/// </summary>
		private class HashedSeed
		{
			private byte[] seed;
			private byte[] hash;

			public byte[] Seed { get { return seed; } private set { seed = value; } }
			public byte[] Hash { get { return hash; } private set { hash = value; } }

			public HashedSeed(byte[] seed)
			{
				this.Seed = seed;
				this.Hash = baxgh.Sha512(seed, 0, 32);
			}
		}

		/// <summary>
		/// This is P3 of https://ed25519.cr.yp.to/ed25519-20110926.pdf
		/// </summary>
		private struct Point
		{
			/// <summary>
			/// Extended coordinates: the affine point is (X/Z, Y/Z), and T equals X*Y/Z for points
			/// built here, which the addition formula relies on.
			/// </summary>
			public drafs X;
			public drafs Y;
			public drafs Z;
			public drafs T;

			/// <summary>
			/// Neutral element in P3 (projective point).
			/// </summary>
			public static readonly Point Neutral = new Point(0, 1, 1, 0);

			public Point(drafs x, drafs y, drafs z, drafs t)
			{
				this.X = x;
				this.Y = y;
				this.Z = z;
				this.T = t;
			}

			/// <summary>
			/// Compares affine coordinates by cross-multiplying, X1*Z2 against X2*Z1, so no inverse
			/// is needed, and T is ignored. For example (2,4,2,.) and (1,2,1,.) are equal. The
			/// argument must be a Point, or the cast throws.
			/// </summary>
			public override bool Equals(object obj)
			{
				Point xr = this;
				Point yr = (Point)obj;

				if (Mod(xr.X * yr.Z - yr.X * xr.Z) != 0)
					return false;
				if (Mod(xr.Y * yr.Z - yr.Y * xr.Z) != 0)
					return false;

				return true;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			public override string ToString()
			{
				return ToString("X");
			}

			public string ToString(string format)
			{
				return string.Format("[\n  {0},\n  {1},\n  {2},\n  {3}\n]",
					hvyec.pbiwk(X, format),
					hvyec.pbiwk(Y, format),
					hvyec.pbiwk(Z, format),
					hvyec.pbiwk(T, format));
			}
		}

		/// <summary>
		/// Creates new implementation of Ed25519 with SHA-512.
		/// </summary>
		private class Factory : uqomr
		{
			public pvqbv beycr(przdo.bbaen privateKeyInfo)
			{
				return new baxgh(privateKeyInfo.qayob(), privateKeyInfo.ckpva());
			}

			public pvqbv fgemb(przdo.ltojo publicKeyInfo)
			{
				return new baxgh(null, publicKeyInfo.uhlsp());
			}

			/// <summary>
			/// A fresh key is 32 random bytes used as the seed; the public key is derived on first
			/// request.
			/// </summary>
			public pvqbv fnzri()
			{
				return new baxgh(CryptoHelper.GetRandomBytes(32), null);
			}
		}

		#endregion

		#region constants

		/// <summary>
		/// 2^255 - 19
		/// </summary>
		private static readonly drafs FieldPrime = hvyec.nmpmx(2, 255) - 19;

		/// <summary>
		/// -121665 / 121666
		/// </summary>
		private static readonly drafs CurveD = Mod(-121665 * Inverse(121666));

		/// <summary>
		/// 2^252 + 27742317777372353535851937790883648493
		/// </summary>
		private static readonly drafs GroupOrder = hvyec.nmpmx(2, 252) + hvyec.oeiff("27742317777372353535851937790883648493");

		/// <summary>
		/// A square root of -1 mod p, computed as 2^((p-1)/4). These static fields initialize in
		/// textual order, so FieldPrime must stay above every field that calls Mod or Inverse.
		/// </summary>
		private static readonly drafs SqrtMinusOne = drafs.oxqjr.naldm((FieldPrime - 1) / 4, FieldPrime);
		private static readonly drafs BaseY = Mod(4 * Inverse(5));
		/// <summary>
		/// The base point is the one with y = 4/5 and even x.
		/// </summary>
		private static readonly drafs BaseX = RecoverX(BaseY, false);

		/// <summary>
		/// Base Point(BaseX, 4/5) in projective coordinates (Z=1).
		/// </summary>
		private static readonly Point BasePoint = new Point(BaseX, BaseY, 1, Mod(BaseX * BaseY));

		#endregion

		#region modulus

		/// <summary>
		/// All field arithmetic reduces through this; its input may be a product of unreduced
		/// values, far larger than p.
		/// </summary>
		private static drafs Mod(drafs value)
		{
			return value.qvfla(FieldPrime);
		}

		private static drafs Inverse(drafs value)
		{
			// Fermat inversion, value^(p-2) mod p, valid because p is prime; a zero value yields
			// zero instead of failing.
			return value.naldm(FieldPrime - 2, FieldPrime);
		}

		private static byte[] Sha512(byte[] data)
		{
			return Sha512(data, 0, data.Length);
		}

		private static byte[] Sha512(byte[] data, int offset, int count)
		{
			return przdo.kudfu.ambuj(HashingAlgorithmId.SHA512, data, offset, count);
		}

		private static drafs DecodeInt(byte[] data)
		{
			return DecodeInt(data, 0, data.Length, null);
		}

		private static drafs DecodeInt(byte[] data, int offset, int count)
		{
			return DecodeInt(data, offset, count, null);
		}

		/// <summary>
		/// With a preprocess callback the slice is copied first, so the callback can mask bits
		/// without altering the caller's array, such as a signature or the cached seed digest. The
		/// offset then restarts at 0 in the copy.
		/// </summary>
		private static drafs DecodeInt(byte[] data, int offset, int count, Action<byte[]> preprocess)
		{
			byte[] buffer = data;

			// preprocess little-endian
			if (preprocess != null)
			{
				buffer = new byte[count];
				Buffer.BlockCopy(data, offset, buffer, 0, count);

				offset = 0;
				preprocess(buffer);
			}

			// unsigned little-endian integer
			return drafs.hceob(buffer, offset, count, 1);
		}

		/// <summary>
		/// The 64-byte digest is read as a 512-bit little-endian integer and reduced mod the group
		/// order L.
		/// </summary>
		private static drafs HashToScalar(byte[] data)
		{
			return DecodeInt(Sha512(data)).qvfla(GroupOrder);
		}

		#endregion

		#region algebra

		/// <summary>
		/// Unified addition for the a = -1 twisted Edwards curve in extended coordinates, using
		/// 2*d*T1*T2 for the cross term. It also handles doubling and the neutral element, which
		/// MultiplyPoint needs while result is still Neutral. E, F, G, H and the output coordinates
		/// are left unreduced; later Mod calls bring them back into range.
		/// </summary>
		private static Point AddPoints(Point r, Point q)
		{
			drafs Xr = r.X;
			drafs Yr = r.Y;
			drafs Zr = r.Z;
			drafs Tr = r.T;
			drafs Xq = q.X;
			drafs Yq = q.Y;
			drafs Zq = q.Z;
			drafs Tq = q.T;

			// operation 1
			drafs v1 = Mod((Yr - Xr) * (Yq - Xq));
			drafs v2 = Mod((Yr + Xr) * (Yq + Xq));
			drafs v3 = Mod(Tr * 2 * CurveD * Tq);
			drafs v4 = Mod(Zr * 2 * Zq);

			// operation 2
			drafs E = v2 - v1;
			drafs F = v4 - v3;
			drafs G = v4 + v3;
			drafs H = v2 + v1;

			drafs X = E * F;
			drafs Y = G * H;
			drafs Z = F * G;
			drafs T = E * H;

			return new Point(X, Y, Z, T);
		}

		/// <summary>
		/// Point doubling on P3 (https://ed25519.cr.yp.to/ed25519-20110926.pdf)
		/// Projective to projective coordinates (X, Y, Z).
		/// </summary>
		/// <returns>Point q.</returns>
		private static Point DoublePoint(Point p)
		{
			// Doubling reads only X, Y and Z; the input T is ignored and the output T is computed
			// afresh.
			drafs xx = Mod(p.X * p.X);
			drafs yy = Mod(p.Y * p.Y);
			drafs zz2 = Mod(2 * p.Z * p.Z);
			drafs xPlusY = Mod(p.X + p.Y);

			// operation 1
			drafs x1 = xx + yy;
			// X^2 + Y^2 - (X+Y)^2 equals -2XY.
			drafs x2 = x1 - Mod(xPlusY * xPlusY);
			drafs x3 = xx - yy;
			drafs x4 = zz2 + x3;

			drafs X = Mod(x2 * x4);
			drafs Y = Mod(x3 * x1);
			drafs Z = Mod(x4 * x3);
			drafs T = Mod(x2 * x1);

			return new Point(X, Y, Z, T);
		}

		/// <summary>
		/// Algorithm R of https://ed25519.cr.yp.to/ed25519-20110926.pdf; p = [k]q.
		/// </summary>
		/// <param name="k">Scalar.</param>
		/// <param name="q">Point on curve.</param>
		/// <returns>Multiplied point.</returns>
		private static Point MultiplyPoint(drafs k, Point q)
		{
			// Right-to-left binary method: each pass tests the lowest bit of key, adds the current
			// power-of-two multiple of q if it is set, then doubles it. For k = 5 (binary 101):
			// result = q and addend 2q; the next bit is 0, so addend becomes 4q; the last bit
			// gives result = 5q. A k of 0 or less returns the neutral point.
			Point result = Point.Neutral;
			Point addend = q;

			for (drafs key = k; key > 0; key >>= 1)
			{
				if (hvyec.wswah(key))
					result = AddPoints(result, addend);
				addend = DoublePoint(addend);
			}

			return result;
		}

		private static drafs RecoverX(drafs y, bool xIsOdd)
		{
			drafs x;
			if (!TryRecoverX(y, xIsOdd, out x))
				throw new CryptographicException("Cannot decode X-coordinate.");
			return x;
		}

		/// <summary>
		/// x^2 = (y^2 - 1) / (d * y^2 + 1).
		/// </summary>
		/// <param name="y">Y-coordinate.</param>
		private static bool TryRecoverX(drafs y, bool xIsOdd, out drafs result)
		{
			result = 0;

			if (y >= FieldPrime)
				return false;

			drafs x2 = (y * y - 1) * Inverse(CurveD * y * y + 1);
			// x2 = 0 means x = 0, which is even, so a request for an odd x cannot be met.
			if (x2 == 0)
			{
				if (xIsOdd == true)
					return false;
				return true;
			}

			// Candidate root x = x2^((p+3)/8). Since p is 5 mod 8, this squares to either x2 or
			// -x2, and in the second case multiplying by sqrt(-1) corrects it.
			drafs x = x2.naldm((FieldPrime + 3) / 8, FieldPrime);

			if (Mod(x * x - x2) != 0)
				x = Mod(x * SqrtMinusOne);

			// Neither candidate squares to x2, so x2 is not a square and no point has this y.
			if (Mod(x * x - x2) != 0)
				return false;

			// p - x is the other root and has the opposite parity because p is odd.
			if (hvyec.wswah(x) != xIsOdd)
				x = FieldPrime - x;

			result = x;
			return true;
		}

		#endregion

		#region encoding

		/// <summary>
		/// y = encode-int(A.y); and h[last bit] = Bit(x, 0) - where encode-int = little-endian.
		/// </summary>
		/// <param name="p">P3.</param>
		/// <returns>Encoded key.</returns>
		private static byte[] EncodePoint(Point p)
		{
			// Converts to affine with one inversion of Z, then writes y as 32 little-endian bytes.
			// Because y < p < 2^255, bit 255 is free and carries the parity of x.
			drafs zInverse = Inverse(p.Z);

			drafs x = Mod(p.X * zInverse);
			drafs y = Mod(p.Y * zInverse);
			byte[] encoded = new byte[32];

			hvyec.idcfa(y, encoded);

			// the top bit of the last byte holds the lowest bit of X
			if (hvyec.wswah(x))
				encoded[31] |= 0x80;

			return encoded;
		}

		/// <summary>
		/// Decodes P3:  Pu = decode-point(sig[0 - 31]).
		/// </summary>
		private static bool TryDecodePoint(byte[] data, int offset, out Point point)
		{
			// Only 32 bytes from offset are read; data shorter than that throws rather than
			// returning false.
			if (offset + 32 > data.Length)
				throw new CryptographicException("Invalid data.");

			bool xIsOdd = false;

			// get Y from point
			drafs Y = DecodeInt(data, offset, 32, buffer =>
			{
				// Bit 255 carries the x parity and must be cleared before y is decoded; otherwise
				// y would exceed p and be rejected.
				xIsOdd = (buffer[31] & 0x80) == 0x80;
				buffer[31] &= 0x7F;
			});

			// get X from Y using:
			// x^2 = (y^2 - 1) / (d * y^2 + 1)
			drafs X;
			// Recovery fails for y >= p or when no square root exists; the explicit curve equation
			// check follows.
			if (TryRecoverX(Y, xIsOdd, out X) && IsOnCurve(X, Y))
			{
				// we have P3
				point = new Point(X, Y, 1, Mod(X * Y));
				return true;
			}
			else
			{
				// the point is not on the curve, it is invalid
				point = Point.Neutral;
				return false;
			}
		}

		private static bool IsOnCurve(drafs x, drafs y)
		{
			drafs xx = x * x;
			drafs yy = y * y;

			// Tests -x^2 + y^2 = 1 + d*x^2*y^2 mod p, the twisted Edwards equation with a = -1.
			return Mod(yy - xx - 1 - CurveD * xx * yy) == 0;
		}

		#endregion

		#region hash+scalar

		private static drafs GetSecretScalar(HashedSeed seed)
		{
			byte[] buffer512 = seed.Hash;

			// RFC 8032, step 5.1.5
			return DecodeInt(buffer512, 0, 32, buffer =>
			{
				// Clamping clears bit 255, sets bit 254 and clears the low three bits, so the
				// scalar is a multiple of 8 in [2^254, 2^255). For example, a first byte of 0xFF
				// becomes 0xF8.
				buffer[31] &= 0x7F;
				buffer[31] |= 0x40;
				buffer[0] &= 0xF8;
			});
		}
		#endregion

		#region factory

		/// <summary>
		/// Returns a factory only for a name that kklmx.vjutg parses as EdDsa with 256 bits.
		/// Otherwise it returns null, as it always does in FIPS-only mode.
		/// </summary>
		internal static uqomr gdqng(string algorithm)
		{
			// EdDSA is not approved algorithm in FIPS 140-2.
			if (CryptoHelper.UseFipsAlgorithmsOnly)
				return null;

			AsymmetricKeyAlgorithmId algorithmId;
			int keySize;
			if (!kklmx.vjutg(algorithm, out algorithmId, out keySize))
				return null;

			if (algorithmId != AsymmetricKeyAlgorithmId.EdDsa || keySize != KeySizeBits)
				return null;

			return new Factory();
		}

		#endregion

	}
}
