/*
 * Maps the elements of ASN.1 SEQUENCE structures for RSA keys, DSA parameters and digests onto
 * typed fields. Each class implements IAsn1Writer. Its dk method turns an element index into the
 * child object returned for it, or null. Its dm method throws CryptographicException when required
 * elements were never reached. Encode hands the same fields to context.ee in the order dk maps
 * them. PrivateKeyInfoReader keeps only element tags and a count, so TryParsePrivateKeyInfo can
 * classify a key blob by shape without reading values. ObjectIdentifierValue converts between
 * dotted OID strings and their base-128 encoded bytes.
 */
using System;
using System.Text;
using CryptoProviders;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Certificates;

namespace Asn1
{
	/// <summary>
	/// Records only the tags of the first four elements and the last element index seen, never
	/// their contents.
	/// </summary>
	internal class PrivateKeyInfoReader : IAsn1Writer
	{
		/// <summary>
		/// Set to elementIndex + 1 on every dk call, so it reflects the last index seen rather than
		/// the number of calls.
		/// </summary>
		private int _count;
		/// <summary>
		/// Holds tags for element indexes 0 to 3 only; later indexes update _count but are not
		/// stored, and slots never reached keep the enum's default value.
		/// </summary>
		private Asn1Tag[] _types = new Asn1Tag[4];

		public PrivateKeyInfoReader()
		{
		}

		/// <summary>
		/// Classifies by shape. A first element that is not Integer, with exactly two elements and
		/// an OctetString second, gives EncryptedPrivateKey. Integer, Integer, Integer gives SslEay
		/// with password "", and DSA at six elements or RSA at nine or more. Integer, non-Integer,
		/// OctetString gives PrivateKey. Every other shape returns false.
		/// </summary>
		public static bool TryParsePrivateKeyInfo(byte[] data, int length, out PrivateKeyInfo.bp format, out KeyAlgorithm algorithm, out string password)
		{
			var reader = new PrivateKeyInfoReader();
			// The out values are assigned only after this call, from what the reader's dk calls
			// recorded.
			Asn1Encoding.dv(reader, data, 0, length);

			password = null;
			algorithm = KeyAlgorithm.Unsupported;
			// Values left in place when false is returned from the non-SslEay paths: PublicKey,
			// Unsupported and a null password.
			format = PrivateKeyInfo.bp.PublicKey;

			if (reader._types[0] != Asn1Tag.Integer)
			{
				if (reader._count == 2 && reader._types[1] == Asn1Tag.OctetString)
				{
					format = PrivateKeyInfo.bp.EncryptedPrivateKey;
					algorithm = KeyAlgorithm.Unsupported;
					return true;
				}
			}
			else if (reader._count >= 3)
			{
				if (reader._types[1] == Asn1Tag.Integer)
				{
					if (reader._types[2] != Asn1Tag.Integer)
						return false;

					// From here format and password stay SslEay and "" even when the count matches
					// neither branch and false is returned, e.g. with seven or eight elements.
					password = "";
					format = PrivateKeyInfo.bp.SslEay;

					if (reader._count == 6)
					{
						algorithm = KeyAlgorithm.DSA;
						return true;
					}

					// Nine or more matches RsaPrivateKey's layout of nine integers at indexes 0 to
					// 8, plus an optional element at index 9.
					if (reader._count >= 9)
					{
						algorithm = KeyAlgorithm.RSA;
						return true;
					}
				}
				else if (reader._types[2] == Asn1Tag.OctetString)
				{
					// Reached when the second element is not an Integer but the third is an
					// OctetString.
					format = PrivateKeyInfo.bp.PrivateKey;
					algorithm = KeyAlgorithm.Unsupported;
					return true;
				}
			}

			return false;
		}

		void IAsn1Writer.dj(Asn1Tag tag, bool isConstructed, int length)
		{
			// Passes Asn1Tag.Sequence with the actual tag and constructed flag to Asn1Encoding.dw;
			// every dj in these classes makes the same call.
			Asn1Encoding.dw(Asn1Tag.Sequence, tag, isConstructed);
		}

		IAsn1Writer IAsn1Writer.dk(Asn1Tag tag, bool isConstructed, int elementIndex)
		{
			// Returning null below means no element gets a child object; only its tag and index
			// are kept.
			_count = elementIndex + 1;
			if (elementIndex < 4)
				_types[elementIndex] = tag;
			return null;
		}

		void IAsn1Writer.dl(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Writer.dm()
		{
		}

		public void Encode(Asn1EncodingContext context)
		{
		}
	}
}

namespace Asn1
{
	/// <summary>
	/// Holds an RSA public key as two integers, the modulus at index 0 and the exponent at index 1.
	/// </summary>
	internal class RsaPublicKey: IAsn1Writer
	{
		/// <summary>
		/// Becomes true once dk is called with index 1; dm throws unless it did.
		/// </summary>
		private bool _ok;
		private readonly IntegerBytes _modulus = new IntegerBytes();
		private readonly IntegerBytes _exponent = new IntegerBytes();

		public RsaPublicKey()
		{
		}

		public RsaPublicKey(System.Security.Cryptography.RSAParameters rp)
		{
			// Both readonly fields are replaced here, so the initializers' empty IntegerBytes are
			// discarded.
			_modulus = new IntegerBytes(rp.Modulus, false);
			_exponent = new IntegerBytes(rp.Exponent, false);
		}

		/// <summary>
		/// Only Modulus and Exponent are filled; the private members of RSAParameters stay null.
		/// </summary>
		public System.Security.Cryptography.RSAParameters ToPublicParameters()
		{
			return new System.Security.Cryptography.RSAParameters
			{
				Modulus = IntegerBytes.et(_modulus.vg),
				Exponent = IntegerBytes.et(_exponent.vg),
			};
		}

		void IAsn1Writer.dj(Asn1Tag tag, bool isConstructed, int length)
		{
			Asn1Encoding.dw(Asn1Tag.Sequence, tag, isConstructed);
		}

		IAsn1Writer IAsn1Writer.dk(Asn1Tag tag, bool isConstructed, int elementIndex)
		{
			// Indexes past 1 return null, so extra elements are not mapped to any field.
			switch (elementIndex)
			{
				case 0:
					return _modulus;
				case 1:
					_ok = true;
					return _exponent;
				default:
					return null;
			}
		}

		void IAsn1Writer.dl(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Writer.dm()
		{
			if (!_ok) throw new System.Security.Cryptography.CryptographicException("Invalid RsaPublicKey.");
		}

		public void Encode(Asn1EncodingContext context)
		{
			// Order must match dk's index mapping, modulus then exponent, so the result maps back
			// onto the same fields.
			context.ee(
				_modulus,
				_exponent
				);
		}
	}
}

namespace Asn1
{
	/// <summary>
	/// Holds p, q and g at element indexes 0, 1 and 2.
	/// </summary>
	internal class DsaParameterSet: IAsn1Writer
	{
		private bool _ok;
		private readonly IntegerBytes _p = new IntegerBytes();
		private readonly IntegerBytes _q = new IntegerBytes();
		private readonly IntegerBytes _g = new IntegerBytes();

		internal DsaParameterSet()
		{
		}

		internal DsaParameterSet(IntegerBytes p, IntegerBytes q, IntegerBytes g)
		{
			_p = p;
			_q = q;
			_g = g;
		}

		public System.Security.Cryptography.DSAParameters ToParameters()
		{
			// Only P, Q and G are set; the other DSAParameters members stay at their defaults.
			return new System.Security.Cryptography.DSAParameters
			{
				P = IntegerBytes.et(_p.vg),
				Q = IntegerBytes.et(_q.vg),
				G = IntegerBytes.et(_g.vg),
			};
		}

		void IAsn1Writer.dj(Asn1Tag tag, bool isConstructed, int length)
		{
			Asn1Encoding.dw(Asn1Tag.Sequence, tag, isConstructed);
		}

		IAsn1Writer IAsn1Writer.dk(Asn1Tag tag, bool isConstructed, int elementIndex)
		{
			// _ok is set only when index 2 arrives, so a sequence with fewer than three elements
			// fails in dm; indexes past 2 return null.
			switch (elementIndex)
			{
				case 0:
					return _p;
				case 1:
					return _q;
				case 2:
					_ok = true;
					return _g;
				default:
					return null;
			}
		}

		void IAsn1Writer.dl(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Writer.dm()
		{
			if (!_ok) throw new System.Security.Cryptography.CryptographicException("Invalid DssParms.");
		}

		public void Encode(Asn1EncodingContext context)
		{
			context.ee(
				_p,
				_q,
				_g
			);
		}
	}
}

namespace Asn1
{
	/// <summary>
	/// Pairs a digest algorithm identifier with the digest bytes, in that element order.
	/// </summary>
	internal class DigestInfo : IAsn1Writer
	{
		private AlgorithmIdentifier _digestAlgorithm;
		private DigestValue _digest;

		public DigestInfo()
		{
		}

		public DigestInfo(ObjectIdentifier algorithm, byte[] digest)
		{
			// Builds the algorithm identifier with NullParameters().ep() as its parameters.
			_digestAlgorithm = new AlgorithmIdentifier(algorithm, new NullParameters().ep());
			_digest = new DigestValue(digest, false);
		}

		/// <summary>
		/// Both properties dereference the fields, so on an instance from the empty constructor
		/// they throw NullReferenceException until dk has created both children.
		/// </summary>
		public ObjectIdentifier DigestAlgorithmOid { get { return _digestAlgorithm.Oid; } }
		public byte[] DigestBytes { get { return _digest.vg; } }

		void IAsn1Writer.dj(Asn1Tag tag, bool isConstructed, int length)
		{
			Asn1Encoding.dw(Asn1Tag.Sequence, tag, isConstructed);
		}

		IAsn1Writer IAsn1Writer.dk(Asn1Tag tag, bool isConstructed, int elementIndex)
		{
			switch (elementIndex)
			{
				case 0:
					// Children are created only when their element appears, so a missing element
					// leaves the field null, which dm checks.
					return _digestAlgorithm = new AlgorithmIdentifier();

				case 1:
					return _digest = new DigestValue();
			}

			return null;
		}

		void IAsn1Writer.dl(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Writer.dm()
		{
			if (_digestAlgorithm == null) throw new System.Security.Cryptography.CryptographicException("Digest algorithm not found in DigestInfo.");
			if (_digest == null) throw new System.Security.Cryptography.CryptographicException("Digest not found in DigestInfo.");
		}

		public void Encode(Asn1EncodingContext context)
		{
			context.ee(
				_digestAlgorithm,
				_digest
				);
		}
	}
}

namespace Asn1
{
	/// <summary>
	/// Nine integers at indexes 0 to 8 (version, modulus, public exponent, d, p, q, dp, dq,
	/// inverseq), with an optional element at index 9 kept in _otherPrimeInfos.
	/// </summary>
	internal class RsaPrivateKey: IAsn1Writer
	{
		private readonly IntegerBytes _version;
		private readonly IntegerBytes _modulus;
		private readonly IntegerBytes _exponent;
		private readonly IntegerBytes _d;
		private readonly IntegerBytes _p;
		private readonly IntegerBytes _q;
		private readonly IntegerBytes _dp;
		private readonly IntegerBytes _dq;
		private readonly IntegerBytes _inverseq;
		/// <summary>
		/// Stays null unless dk is called with index 9; Encode includes it only when set.
		/// </summary>
		private Asn1NameSet _otherPrimeInfos;
		/// <summary>
		/// Set when index 8, the last required element, is reached.
		/// </summary>
		private bool _ok;

		public RsaPrivateKey()
		{
			_version = new IntegerBytes();
			_modulus = new IntegerBytes();
			_exponent = new IntegerBytes();
			_d = new IntegerBytes();
			_p = new IntegerBytes();
			_q = new IntegerBytes();
			_dp = new IntegerBytes();
			_dq = new IntegerBytes();
			_inverseq = new IntegerBytes();
		}

		public RsaPrivateKey(System.Security.Cryptography.RSAParameters rp)
		{
			_version = new IntegerBytes(0);
			_modulus = new IntegerBytes(rp.Modulus, false);
			_exponent = new IntegerBytes(rp.Exponent, false);
			_d = new IntegerBytes(rp.D, false);
			_p = new IntegerBytes(rp.P, false);
			_q = new IntegerBytes(rp.Q, false);
			_dp = new IntegerBytes(rp.DP, false);
			_dq = new IntegerBytes(rp.DQ, false);
			_inverseq = new IntegerBytes(rp.InverseQ, false);
		}

		/// <summary>
		/// Reads a length-prefixed field in SSH format.
		/// </summary>
		private static byte[] ReadField(System.IO.BinaryReader br)
		{
			// The length is a 4-byte big-endian prefix, e.g. 00 00 00 07 gives 7;
			// BinaryReader.ReadBytes returns fewer bytes when the stream ends early.
			var lenBytes = br.ReadBytes(4);
			// BitConverter uses host byte order, so the bytes are reversed on little-endian hosts
			// to read the length as big-endian.
			if (System.BitConverter.IsLittleEndian)
				System.Array.Reverse(lenBytes, 0, lenBytes.Length);

			var len = System.BitConverter.ToInt32(lenBytes, 0);

			return br.ReadBytes(len);
		}

		/// <summary>
		/// Initializes legacy RSA private key.
		/// </summary>
		internal RsaPrivateKey(System.IO.BinaryReader br, System.IO.BinaryReader br2)
		{
			// br supplies the type, e and n in that order; br2 supplies d, p, q and iqmp.
			var type = ReadField(br);

			// Only the type field is checked: it must be exactly 7 bytes whose ASCII text is
			// "ssh-rsa".
			if (type.Length != 7 || System.Text.Encoding.ASCII.GetString(type, 0, type.Length) != "ssh-rsa")
			{
				throw new System.Security.Cryptography.CryptographicException("Invalid RSA private key.");
			}

			var e = ReadField(br);
			var n = ReadField(br);
			var d = ReadField(br2);
			var p = ReadField(br2);
			var q = ReadField(br2);
			var iqmp = ReadField(br2);

			_version = new IntegerBytes(0);
			_modulus = new IntegerBytes(n, false);
			_exponent = new IntegerBytes(e, false);
			_d = new IntegerBytes(d, false);
			_p = new IntegerBytes(p, false);
			_q = new IntegerBytes(q, false);
			_inverseq = new IntegerBytes(iqmp, false);

			// compute CRT parameters

			var pm1 = BigNumber.fu(new BigNumber(p, false), BigNumber.fs(1));
			var qm1 = BigNumber.fu(new BigNumber(q, false), BigNumber.fs(1));
			var dBi = new BigNumber(d, false);
			var dp = BigNumber.fx(dBi, pm1);
			var dq = BigNumber.fx(dBi, qm1);

			// dp and dq are not among the fields read from br2, so they are derived from d
			// together with p and q before being stored.
			_dp = new IntegerBytes(dp.gz(false), false);
			_dq = new IntegerBytes(dq.gz(false), false);
		}

		/// <summary>
		/// D is sized by the modulus byte length and the CRT values by half of it, matching the
		/// RSAParameters rule that D is as long as Modulus and P, Q, DP, DQ and InverseQ are half
		/// as long. E.g. a 256-byte modulus passes 256 and 257 for D, and 128 and 129 for the rest.
		/// </summary>
		public System.Security.Cryptography.RSAParameters ToParameters()
		{
			var rp = new System.Security.Cryptography.RSAParameters
			{
				Modulus = IntegerBytes.et(_modulus.vg),
				Exponent = IntegerBytes.et(_exponent.vg),
			};

			int ls = rp.Modulus.Length;

			rp.D = IntegerBytes.et(_d.vg, ls, ls + 1);
			// The shift rounds down, so an odd length such as 129 becomes 64.
			ls >>= 1;

			rp.P = IntegerBytes.et(_p.vg, ls, ls + 1);
			rp.Q = IntegerBytes.et(_q.vg, ls, ls + 1);
			rp.DP = IntegerBytes.et(_dp.vg, ls, ls + 1);
			rp.DQ = IntegerBytes.et(_dq.vg, ls, ls + 1);
			rp.InverseQ = IntegerBytes.et(_inverseq.vg, ls, ls + 1);

			return rp;
		}

		void IAsn1Writer.dj(Asn1Tag tag, bool isConstructed, int length)
		{
			Asn1Encoding.dw(Asn1Tag.Sequence, tag, isConstructed);
		}

		IAsn1Writer IAsn1Writer.dk(Asn1Tag tag, bool isConstructed, int elementIndex)
		{
			// The case order defines the field layout, and both Encode branches list the fields in
			// the same order.
			switch (elementIndex)
			{
				case 0:
					return _version;
				case 1:
					return _modulus;
				case 2:
					return _exponent;
				case 3:
					return _d;
				case 4:
					return _p;
				case 5:
					return _q;
				case 6:
					return _dp;
				case 7:
					return _dq;
				case 8:
					_ok = true;
					return _inverseq;
				case 9:
					_otherPrimeInfos = new Asn1NameSet();
					return _otherPrimeInfos;
				default:
					return null;
			}
		}

		void IAsn1Writer.dl(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Writer.dm()
		{
			if (!_ok) throw new System.Security.Cryptography.CryptographicException("Invalid RsaPrivateKey.");
		}

		public void Encode(Asn1EncodingContext context)
		{
			// Keys built from RSAParameters or from the SSH fields never set _otherPrimeInfos, so
			// they always take this nine-element branch.
			if (_otherPrimeInfos == null)
			{
				context.ee(
					_version,
					_modulus,
					_exponent,
					_d,
					_p,
					_q,
					_dp,
					_dq,
					_inverseq
					);
			}
			else
			{
				context.ee(
					_version,
					_modulus,
					_exponent,
					_d,
					_p,
					_q,
					_dp,
					_dq,
					_inverseq,
					_otherPrimeInfos
					);
			}
		}
	}
}

namespace Asn1
{
	/// <summary>
	/// Converts between a dotted OID string and its encoded bytes, and names OID strings used
	/// elsewhere.
	/// </summary>
	internal class ObjectIdentifierValue: Asn1Primitive
	{
		// attributes
		internal const string CommonNameOid = "2.5.4.3";
		internal const string Email = "1.2.840.113549.1.9.1";
		internal const string ContentType = "1.2.840.113549.1.9.3";
		internal const string MessageDigest = "1.2.840.113549.1.9.4";
		internal const string SigningTime = "1.2.840.113549.1.9.5";
		internal const string SMimeEncryptionKeyPreference = "1.2.840.113549.1.9.16.2.11";
		internal const string SMimeCapabilities = "1.2.840.113549.1.9.15";
		internal const string MicrosoftEncryptionKeyPreference = "1.3.6.1.4.1.311.16.4";

		// symmetric algorithms
		internal const string TripleDES = "1.2.840.113549.3.7";
		internal const string DesOid = "1.3.14.3.2.7";
		internal const string Rc2Oid = "1.2.840.113549.3.2";

		// public key algorithms
		internal const string RSAEncryption = "1.2.840.113549.1.1.1";
		internal const string md5withRSAEncryption = "1.2.840.113549.1.1.4";
		internal const string sha1withRSAEncryption = "1.2.840.113549.1.1.5";
		internal const string sha256WithRSAEncryption = "1.2.840.113549.1.1.11";
		internal const string sha384WithRSAEncryption = "1.2.840.113549.1.1.12";
		internal const string sha512WithRSAEncryption = "1.2.840.113549.1.1.13";

		internal const string DsaOid = "1.2.840.10040.4.1";
		internal const string DSAWithSHA1 = "1.2.840.10040.4.3";

		internal const string GOST_R3410_2001 = "1.2.643.2.2.19";

		// hash algorithms
		internal const string Md5Oid = "1.2.840.113549.2.5";
		internal const string Sha1Oid = "1.3.14.3.2.26";
		internal const string Sha256Oid = "2.16.840.1.101.3.4.2.1";
		internal const string Sha384Oid = "2.16.840.1.101.3.4.2.2";
		internal const string Sha512Oid = "2.16.840.1.101.3.4.2.3";
		internal const string GOST_R3411_94 = "1.2.643.2.2.9";

		// PBE algorithms
		internal const string pbeWithMD5AndDES_CBC = "1.2.840.113549.1.5.3";
		internal const string pbeWithMD5AndRC2_CBC = "1.2.840.113549.1.5.6";
		internal const string pbeWithSHA1AndDES_CBC = "1.2.840.113549.1.5.10";
		internal const string pbeWithSHA1AndRC2_CBC = "1.2.840.113549.1.5.11";

		// some other crap
		internal const string Data = "1.2.840.113549.1.7.1";
		internal const string SignedData = "1.2.840.113549.1.7.2";
		internal const string EnvelopedData = "1.2.840.113549.1.7.3";

		internal const string Gost28147 = "1.2.643.2.2.21";

		internal const string GostR3411_94_TestParamSet = "1.2.643.2.2.30.0";
		internal const string GostR3411_94_CryptoProParamSet = "1.2.643.2.2.30.1";
		internal const string GostR3411_94_CryptoPro_B_ParamSet = "1.2.643.2.2.30.2";
		internal const string GostR3411_94_CryptoPro_C_ParamSet = "1.2.643.2.2.30.3";
		internal const string GostR3411_94_CryptoPro_D_ParamSet = "1.2.643.2.2.30.4";
		internal const string Gost28147_89_CryptoPro_A_ParamSet = "1.2.643.2.2.31.1";
		internal const string GostR3410_94_CryptoPro_A_ParamSet = "1.2.643.2.2.32.2";
		internal const string GostR3410_94_CryptoPro_XchA_ParamSet = "1.2.643.2.2.33.1";
		internal const string GostR3410_2001_CryptoPro_A_ParamSet = "1.2.643.2.2.35.1";
		internal const string GostR3410_2001_CryptoPro_XchA_ParamSet = "1.2.643.2.2.36.0";

		/// <summary>
		/// Set by the ObjectIdentifier constructor or by Validate; on an instance from the empty
		/// constructor it stays null until Validate runs.
		/// </summary>
		private ObjectIdentifier _oid;

		// Empty constructor, for invokers only.
		public ObjectIdentifierValue()
		{
		}

		public ObjectIdentifierValue(string oid)
			: this(new ObjectIdentifier(oid))
		{
		}

		/// <summary>
		/// Encode runs before the base constructor, so an invalid OID throws before any field is
		/// set.
		/// </summary>
		public ObjectIdentifierValue(ObjectIdentifier oid)
			: base(Asn1Tag.Oid, Encode(oid))
		{
			_oid = new ObjectIdentifier(oid);
		}

		public ObjectIdentifier Oid { get { return _oid; } }

		private static byte[] Encode(ObjectIdentifier oid)
		{
			// Null or empty values throw ArgumentException here; malformed non-empty strings fail
			// later in EncodeOidValue with CryptographicException.
			if (oid == null || oid.Value == null || oid.Value.Length == 0)
				throw new System.ArgumentException("Invalid OID.", "oid");

			return EncodeOidValue(oid.Value);
		}

		/// <summary>
		/// Encodes the first two arcs as one value x*40+y and each later arc on its own; e.g.
		/// "1.2.840" gives 42 (0x2A), then 840 as 0x86 0x48.
		/// </summary>
		internal static byte[] EncodeOidValue(string oidString)
		{
			var oids = oidString.Split('.');
			var ms = new System.IO.MemoryStream();
			try
			{
				// int.Parse limits each arc to the int range; a one-arc string makes oids[1]
				// throw, and that, bad digits and overflow all surface as the
				// CryptographicException below.
				var x = int.Parse(oids[0]);
				var y = int.Parse(oids[1]);

				EncodeOidField(ms, x * 40 + y);

				for (int i = 2; i < oids.Length; i++)
				{
					EncodeOidField(ms, int.Parse(oids[i]));
				}
			}
			catch (System.Exception)
			{
				throw new System.Security.Cryptography.CryptographicException("Invalid OID.");
			}

			return ms.ToArray();
		}

		public override void WriteHeader(Asn1Tag tag, bool isConstructed, int length)
		{
			// Passes Asn1Tag.Oid and the actual tag to Asn1Encoding.dw before the base class
			// handles the header.
			Asn1Encoding.dw(Asn1Tag.Oid, tag, isConstructed);
			base.WriteHeader(tag, isConstructed, length);
		}

		public override void Validate()
		{
			base.Validate();
			// Rebuilds _oid from vg, so a decoded value exposes its dotted form through Oid.
			var subids = DecodeOidField(vg);
			_oid = new ObjectIdentifier(ConvertToString(subids));
		}

		/// <summary>
		/// Writes base-128 groups, most significant first, with the high bit set on all but the
		/// last. A group is written for each shift the value reaches, so zero middle groups still
		/// appear: 300 gives 0x82 0x2C, and 16384 gives 0x81 0x80 0x00.
		/// </summary>
		private static void EncodeOidField(System.IO.Stream stream, long field)
		{
			for (int shift = 56; 7 <= shift; shift -= 7)
			{
				// The byte cast drops bits above the group, and OR with 0x80 covers the lowest bit
				// of the next higher group.
				if (field >= 1L << shift) stream.WriteByte((byte)((field >> shift) | 0x80L));
			}

			stream.WriteByte((byte)(field & 0x7fL));
		}

		public static ObjectIdentifierValue FromBytes(byte[] code)
		{
			// Hands an empty instance and the whole array to Asn1Encoding.dv and returns that
			// instance.
			var oldOid = new ObjectIdentifierValue();
			Asn1Encoding.dv(oldOid, code, 0, code.Length);
			return oldOid;
		}

		/// <summary>
		/// Reads 7 bits per byte while the high bit is set; 0x86 0x48 gives 6*128+72 = 840. A tenth
		/// byte pushes the bit count to 70 and throws, and a stream that ends mid-value throws as
		/// incomplete.
		/// </summary>
		private static long DecodeOidSubId(System.IO.Stream stream)
		{
			long result = 0;
			int numOfBits = 0;

			byte b;
			do
			{
				int data = stream.ReadByte();
				if (data < 0) throw new System.Security.Cryptography.CryptographicException("OID subID is incomplete.");
				numOfBits += 7;
				if (64 < numOfBits) throw new System.Security.Cryptography.CryptographicException("OID subID is too long.");
				b = (byte)data;
				result <<= 7;
				result |= b & 0x7f;
			} while ((b & 0x80) == 0x80);

			return result;
		}

		private static long[] DecodeOidField(byte[] bytes)
		{
			var stream = new System.IO.MemoryStream(bytes);
			int size = bytes.Length;
			var oids = new System.Collections.ArrayList();
			long subID = DecodeOidSubId(stream);

			// Splits the combined first value: below 40 means arc 0, below 80 arc 1, and otherwise
			// arc 2 with the rest as the second arc, so 42 gives 1.2 and 100 gives 2.20.
			if (subID < 40)
			{
				oids.Add(0L);
				oids.Add(subID);
			}
			else if (subID < (2 * 40))
			{
				oids.Add(1L);
				oids.Add(subID - 40);
			}
			else
			{
				oids.Add(2L);
				oids.Add(subID - (2 * 40));
			}

			// Empty input never reaches this loop, because the first DecodeOidSubId call throws on
			// it.
			while (stream.Position < size)
			{
				subID = DecodeOidSubId(stream);
				oids.Add(subID);
			}

			return (long[])oids.ToArray(typeof(long));
		}

		private static string ConvertToString(long[] subids)
		{
			// Joins the arcs with dots, e.g. {1, 2, 840} gives "1.2.840".
			if (subids == null) return null;
			var str = new StringBuilder();
			for (int i = 0; i < subids.Length; i++)
			{
				if (0 < i) str.Append('.');
				str.Append(subids[i].ToString());
			}
			return str.ToString();
		}
	}
}
