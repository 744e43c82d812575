using System;
using System.Formats.Asn1;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An asymmetric public key (X.509 SubjectPublicKeyInfo): the key's algorithm and its raw value
	/// (the content of the subjectPublicKey bit string).
	/// </summary>
	public class PublicKeyInfo
	{
		private readonly AlgorithmIdentifier algorithm;
		private readonly byte[] key;

		public PublicKeyInfo(AlgorithmIdentifier algorithm, byte[] key)
		{
			if (algorithm == null)
				throw new ArgumentNullException("algorithm");
			if (key == null)
				throw new ArgumentNullException("key");
			this.algorithm = algorithm;
			this.key = key;
		}

		/// <summary>
		/// Gets the algorithm (OID and parameters) of this key.
		/// </summary>
		public AlgorithmIdentifier KeyAlgorithm
		{
			get { return algorithm; }
		}

		/// <summary>
		/// Gets the raw value of this key (RSAPublicKey for RSA, the INTEGER y for DSA, the point
		/// or the bare key for EC and EdDSA keys).
		/// </summary>
		public byte[] ToBytes()
		{
			return (byte[])key.Clone();
		}

		/// <summary>
		/// Gets the RSA public parameters of this key.
		/// </summary>
		public RSAParameters GetRSAParameters()
		{
			if (algorithm.Oid != Oids.RSAEncryption)
				throw new CryptographicException("Not an RSA key.");
			var seq = new AsnReader(key, AsnEncodingRules.DER).ReadSequence();
			var p = new RSAParameters();
			p.Modulus = PrivateKeyInfo.ReadInteger(seq);
			p.Exponent = PrivateKeyInfo.ReadInteger(seq);
			return p;
		}
	}
}
