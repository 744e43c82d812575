using System;
using System.Formats.Asn1;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An asymmetric public key (X.509 SubjectPublicKeyInfo): the key's algorithm and its raw value
	/// (the content of the subjectPublicKey bit string).
	/// </summary>
	public class PublicKeyInfo
	{
		private AlgorithmIdentifier algorithm;
		private byte[] key;

		/// <summary>
		/// Creates an empty key, to be read by <see cref="Load"/>.
		/// </summary>
		public PublicKeyInfo()
		{
		}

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
		/// <summary>
		/// Reads the key from its DER encoding (SubjectPublicKeyInfo).
		/// </summary>
		public void Load(Stream input)
		{
			if (input == null)
				throw new ArgumentNullException("input");
			var data = new MemoryStream();
			input.CopyTo(data);
			PublicKeyInfo info = Decode(data.ToArray());
			algorithm = info.algorithm;
			key = info.key;
		}

		/// <summary>
		/// Writes the key's DER encoding (SubjectPublicKeyInfo).
		/// </summary>
		public void Save(Stream output)
		{
			if (output == null)
				throw new ArgumentNullException("output");
			byte[] data = Encode();
			output.Write(data, 0, data.Length);
		}

		// SubjectPublicKeyInfo ::= SEQUENCE { algorithm AlgorithmIdentifier, subjectPublicKey BIT STRING }
		internal byte[] Encode()
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			algorithm.Write(writer);
			writer.WriteBitString(key);
			writer.PopSequence();
			return writer.Encode();
		}

		internal static PublicKeyInfo Decode(byte[] data)
		{
			AsnReader seq = new AsnReader(data, AsnEncodingRules.DER).ReadSequence();
			AlgorithmIdentifier algorithm = AlgorithmIdentifier.Read(seq);
			byte[] key = seq.ReadBitString(out _);
			return new PublicKeyInfo(algorithm, key);
		}

		/// <summary>
		/// Gets the DSA public parameters of this key.
		/// </summary>
		public DSAParameters GetDSAParameters()
		{
			if (algorithm.Oid != Oids.DSA)
				throw new CryptographicException("Not a DSA key.");
			AsnReader seq = new AsnReader(algorithm.Parameters, AsnEncodingRules.DER).ReadSequence();
			var p = new DSAParameters();
			p.P = PrivateKeyInfo.ReadInteger(seq);
			p.Q = PrivateKeyInfo.ReadInteger(seq);
			// as DSA.ImportParameters wants them: G and Y as long as P
			p.G = PrivateKeyInfo.ReadInteger(seq, p.P.Length);
			p.Y = PrivateKeyInfo.ReadInteger(new AsnReader(key, AsnEncodingRules.DER), p.P.Length);
			return p;
		}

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
