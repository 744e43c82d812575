using System;
using System.Formats.Asn1;
using System.IO;
using System.Text;
using System.Numerics;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An asymmetric private key (PKCS #8 PrivateKeyInfo): the key's algorithm, its raw private
	/// value (RSAPrivateKey for RSA, the INTEGER x for DSA, the bare key for EdDSA) and, where the
	/// raw value lacks it, the raw public key.
	/// </summary>
	public class PrivateKeyInfo
	{
		private AlgorithmIdentifier algorithm;
		private byte[] privateKey;
		private byte[] publicKey;
		private AsymmetricKeyAlgorithmId keyAlgorithm;

		/// <summary>
		/// Creates an empty key, to be read by <see cref="Load"/>.
		/// </summary>
		public PrivateKeyInfo()
		{
		}

		public PrivateKeyInfo(AlgorithmIdentifier algorithm, byte[] privateKey, byte[] publicKey, AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			if (algorithm == null)
				throw new ArgumentNullException("algorithm");
			if (privateKey == null)
				throw new ArgumentNullException("privateKey");
			this.algorithm = algorithm;
			this.privateKey = privateKey;
			this.publicKey = publicKey;
			this.keyAlgorithm = keyAlgorithm;
		}

		/// <summary>
		/// Creates an RSA private key. DP and DQ are computed from D, P and Q where they are missing.
		/// </summary>
		public PrivateKeyInfo(RSAParameters parameters)
			: this(new AlgorithmIdentifier(Oids.RSAEncryption, NullParameters), EncodeRsa(parameters), null, AsymmetricKeyAlgorithmId.RSA)
		{
		}

		/// <summary>
		/// Creates a DSA private key; the domain parameters go to the algorithm identifier, Y to the
		/// public key.
		/// </summary>
		public PrivateKeyInfo(DSAParameters parameters)
			: this(new AlgorithmIdentifier(Oids.DSA, EncodeIntegers(parameters.P, parameters.Q, parameters.G)),
				EncodeInteger(parameters.X), EncodeInteger(parameters.Y), AsymmetricKeyAlgorithmId.DSA)
		{
		}

		private static readonly byte[] NullParameters = { 0x05, 0x00 };

		/// <summary>
		/// Gets the algorithm (OID and parameters) of this key.
		/// </summary>
		public AlgorithmIdentifier KeyAlgorithm
		{
			get { return algorithm; }
		}

		/// <summary>
		/// Gets or sets the key's comment.
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// Reads the key from PKCS #8 (DER, or PEM "PRIVATE KEY" / "ENCRYPTED PRIVATE KEY") or from
		/// the PEM forms "RSA PRIVATE KEY" and "EC PRIVATE KEY" (PKCS #1, SEC 1).
		/// </summary>
		public void Load(Stream input, string password)
		{
			if (input == null)
				throw new ArgumentNullException("input");
			var data = new MemoryStream();
			input.CopyTo(data);
			byte[] bytes = data.ToArray();

			string label = "PRIVATE KEY";
			string text = Encoding.ASCII.GetString(bytes);
			PemFields pem;
			if (PemEncoding.TryFind(text, out pem))
			{
				label = text[pem.Label];
				bytes = Convert.FromBase64String(text[pem.Base64Data]);
			}

			byte[] pkcs8;
			switch (label)
			{
				case "PRIVATE KEY":
					pkcs8 = bytes;
					break;
				case "ENCRYPTED PRIVATE KEY":
					pkcs8 = DecryptPkcs8(bytes, password);
					break;
				case "RSA PRIVATE KEY":
					using (RSA rsa = RSA.Create())
					{
						rsa.ImportRSAPrivateKey(bytes, out _);
						pkcs8 = rsa.ExportPkcs8PrivateKey();
					}
					break;
				case "EC PRIVATE KEY":
					using (ECDsa ecdsa = ECDsa.Create())
					{
						ecdsa.ImportECPrivateKey(bytes, out _);
						pkcs8 = ecdsa.ExportPkcs8PrivateKey();
					}
					break;
				default:
					throw new CryptographicException(StringUtil.Format("Private key format '{0}' is not supported.", label));
			}

			PrivateKeyInfo info = Decode(pkcs8);
			algorithm = info.algorithm;
			privateKey = info.privateKey;
			publicKey = info.publicKey;
			keyAlgorithm = info.keyAlgorithm;
		}

		private static byte[] DecryptPkcs8(byte[] encrypted, string password)
		{
			if (password == null)
				throw new CryptographicException("The private key is encrypted; a password is needed.");
			// the encrypted key does not tell its algorithm before it is decrypted: each kind of
			// key is tried in turn, and the one that imports it exports it unencrypted
			AsymmetricAlgorithm[] candidates = { RSA.Create(), ECDsa.Create(), DSA.Create() };
			try
			{
				foreach (AsymmetricAlgorithm candidate in candidates)
				{
					try
					{
						candidate.ImportEncryptedPkcs8PrivateKey(password, encrypted, out _);
						return candidate.ExportPkcs8PrivateKey();
					}
					catch (System.Security.Cryptography.CryptographicException)
					{
						// a key of another kind, or a wrong password
					}
				}
				throw new CryptographicException("Unable to decrypt the private key: wrong password or unsupported key.");
			}
			finally
			{
				foreach (AsymmetricAlgorithm candidate in candidates)
					candidate.Dispose();
			}
		}

		/// <summary>
		/// Gets the key's PKCS #8 encoding (unencrypted PrivateKeyInfo).
		/// </summary>
		public byte[] Encode()
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			writer.WriteInteger(0);
			algorithm.Write(writer);
			writer.WriteOctetString(privateKey);
			writer.PopSequence();
			return writer.Encode();
		}

		// PrivateKeyInfo ::= SEQUENCE { version INTEGER, privateKeyAlgorithm AlgorithmIdentifier,
		// privateKey OCTET STRING, attributes [0] OPTIONAL }; a DSA key's Y is computed from X.
		internal static PrivateKeyInfo Decode(byte[] pkcs8)
		{
			AsnReader seq = new AsnReader(pkcs8, AsnEncodingRules.DER).ReadSequence();
			seq.ReadInteger();
			AlgorithmIdentifier algorithm = AlgorithmIdentifier.Read(seq);
			byte[] privateKey = seq.ReadOctetString();
			switch (algorithm.Oid)
			{
				case Oids.RSAEncryption:
					return new PrivateKeyInfo(algorithm, privateKey, null, AsymmetricKeyAlgorithmId.RSA);
				case Oids.DSA:
					AsnReader parameters = new AsnReader(algorithm.Parameters, AsnEncodingRules.DER).ReadSequence();
					BigInteger p = parameters.ReadInteger();
					parameters.ReadInteger();
					BigInteger g = parameters.ReadInteger();
					BigInteger x = new AsnReader(privateKey, AsnEncodingRules.DER).ReadInteger();
					return new PrivateKeyInfo(algorithm, privateKey, EncodeInteger(BigInteger.ModPow(g, x, p).ToByteArray(true, true)), AsymmetricKeyAlgorithmId.DSA);
				case EcPublicKeyOid:
					return new PrivateKeyInfo(algorithm, privateKey, null, AsymmetricKeyAlgorithmId.ECDsa);
				default:
					throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", algorithm.Oid));
			}
		}

		internal const string EcPublicKeyOid = "1.2.840.10045.2.1";

		/// <summary>
		/// Gets the name of this key's algorithm in SSH.
		/// </summary>
		public string SshAlgorithmName
		{
			get
			{
				switch (keyAlgorithm)
				{
					case AsymmetricKeyAlgorithmId.RSA: return global::Rebex.SshAlgorithmNames.SshRsa;
					case AsymmetricKeyAlgorithmId.DSA: return global::Rebex.SshAlgorithmNames.SshDss;
					case AsymmetricKeyAlgorithmId.EdDsa: return global::Rebex.SshAlgorithmNames.SshEd25519;
					default: throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' has no SSH name here.", keyAlgorithm));
				}
			}
		}

		/// <summary>
		/// Gets the raw private value of this key.
		/// </summary>
		public byte[] GetRawPrivateKey()
		{
			return (byte[])privateKey.Clone();
		}

		/// <summary>
		/// Gets the public key that belongs to this private key.
		/// </summary>
		public PublicKeyInfo GetPublicKey()
		{
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					RSAParameters rsa = GetRSAParameters();
					return new PublicKeyInfo(algorithm, EncodeIntegers(rsa.Modulus, rsa.Exponent));
				case AsymmetricKeyAlgorithmId.EdDsa:
					// an Ed25519 key of 64 bytes is the seed followed by the public key
					if (publicKey == null && privateKey.Length == 64)
						return new PublicKeyInfo(algorithm, ArrayTail(privateKey, 32));
					break;
			}
			if (publicKey == null)
				throw new CryptographicException("The private key holds no public key.");
			return new PublicKeyInfo(algorithm, (byte[])publicKey.Clone());
		}

		/// <summary>
		/// Gets the RSA parameters of this key.
		/// </summary>
		public RSAParameters GetRSAParameters()
		{
			if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
				throw new CryptographicException("Not an RSA key.");
			AsnReader seq = new AsnReader(privateKey, AsnEncodingRules.DER).ReadSequence();
			seq.ReadInteger(); // version
			var p = new RSAParameters();
			p.Modulus = ReadInteger(seq);
			p.Exponent = ReadInteger(seq);
			// as RSA.ImportParameters wants them: D as long as the modulus, the rest half as long
			int half = (p.Modulus.Length + 1) / 2;
			p.D = ReadInteger(seq, p.Modulus.Length);
			p.P = ReadInteger(seq, half);
			p.Q = ReadInteger(seq, half);
			p.DP = ReadInteger(seq, half);
			p.DQ = ReadInteger(seq, half);
			p.InverseQ = ReadInteger(seq, half);
			return p;
		}

		/// <summary>
		/// Gets the DSA parameters of this key.
		/// </summary>
		public DSAParameters GetDSAParameters()
		{
			if (keyAlgorithm != AsymmetricKeyAlgorithmId.DSA)
				throw new CryptographicException("Not a DSA key.");
			AsnReader seq = new AsnReader(algorithm.Parameters, AsnEncodingRules.DER).ReadSequence();
			var p = new DSAParameters();
			// as DSA.ImportParameters wants them: G and Y as long as P, X as long as Q
			p.P = ReadInteger(seq);
			p.Q = ReadInteger(seq);
			p.G = ReadInteger(seq, p.P.Length);
			p.X = ReadInteger(new AsnReader(privateKey, AsnEncodingRules.DER), p.Q.Length);
			p.Y = ReadInteger(new AsnReader(publicKey, AsnEncodingRules.DER), p.P.Length);
			return p;
		}

		internal static byte[] ReadInteger(AsnReader reader)
		{
			return reader.ReadInteger().ToByteArray(true, true);
		}

		internal static byte[] ReadInteger(AsnReader reader, int length)
		{
			byte[] value = ReadInteger(reader);
			if (value.Length >= length)
				return value;
			byte[] padded = new byte[length];
			Buffer.BlockCopy(value, 0, padded, length - value.Length, value.Length);
			return padded;
		}

		private static BigInteger ToInteger(byte[] value)
		{
			return new BigInteger(value, true, true);
		}

		private static byte[] EncodeInteger(byte[] value)
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.WriteInteger(ToInteger(value));
			return writer.Encode();
		}

		private static byte[] EncodeIntegers(params byte[][] values)
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			foreach (byte[] value in values)
				writer.WriteInteger(ToInteger(value));
			writer.PopSequence();
			return writer.Encode();
		}

		private static byte[] EncodeRsa(RSAParameters p)
		{
			BigInteger d = ToInteger(p.D);
			byte[] dp = p.DP ?? BigInteger.Remainder(d, ToInteger(p.P) - 1).ToByteArray(true, true);
			byte[] dq = p.DQ ?? BigInteger.Remainder(d, ToInteger(p.Q) - 1).ToByteArray(true, true);
			return EncodeIntegers(new byte[] { 0 }, p.Modulus, p.Exponent, p.D, p.P, p.Q, dp, dq, p.InverseQ);
		}

		private static byte[] ArrayTail(byte[] array, int count)
		{
			byte[] tail = new byte[count];
			Buffer.BlockCopy(array, array.Length - count, tail, 0, count);
			return tail;
		}
	}
}
