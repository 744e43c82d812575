using System;
using System.Formats.Asn1;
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
		private readonly AlgorithmIdentifier algorithm;
		private readonly byte[] privateKey;
		private readonly byte[] publicKey;
		private readonly AsymmetricKeyAlgorithmId keyAlgorithm;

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

		private static byte[] ReadInteger(AsnReader reader, int length)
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
