/*
 * Holds an elliptic-curve private key as an ASN.1 sequence: version, private key octets, an
 * optional explicitly tagged curve OID and an optional explicitly tagged public key bit string. It
 * converts between that encoding and raw key bytes. Decoding fills the fields through
 * GetComponent, and EndDecoding then fits the private key to the curve's length. Encode writes the
 * fields in the same order. Load and Reencode can attach a curve named by the caller to a key
 * whose encoding lacks one.
 */
namespace lcfzw
{
	using System;
	using System.Collections.Generic;
	using System.Security.Cryptography;

	internal class ECPrivateKey : IAsn1Type
	{
		private readonly Asn1Integer version;
		private Asn1OctetString privateKey;
		private Asn1ObjectId parameters;
		private Asn1BitString publicKey;

		public Asn1ObjectId Parameters => parameters;
		public Asn1OctetString PrivateKey => privateKey;
		public Asn1BitString PublicKey => publicKey;
		public ECPrivateKey()
		{
			version = new Asn1Integer();
			privateKey = new Asn1OctetString();
		}
		/// <summary>
		/// Version is 1 here, while the parameterless constructor leaves version for decoding to
		/// fill. With a curve, the key is resized to that curve's length before the octet string is
		/// built; without one, it is stored as given.
		/// </summary>
		public ECPrivateKey(byte[] privateKey, byte[] publicKey, Oid curve)
		{
			if (privateKey == null) throw new ArgumentNullException(StringTable.Get(14044));

			version = new Asn1Integer(1);

			if (curve != null)
			{
				privateKey = FitToCurve(privateKey, curve.Value);
				parameters = new Asn1ObjectId(curve);
			}

			// A null public key leaves the optional field out, so Encode skips it; otherwise it is
			// kept with zero unused bits.
			if (publicKey != null)
			{
				this.publicKey = new Asn1BitString(publicKey, 0);
			}

			this.privateKey = new Asn1OctetString(privateKey);
		}
		/// <summary>
		/// Resizes to the byte length EllipticCurves reports for the curve OID. An
		/// ArgumentException from Resize is rethrown as a CryptographicException with the original
		/// as its inner exception.
		/// </summary>
		private static byte[] FitToCurve(byte[] key, string curveOid)
		{
			int length = EllipticCurves.GetKeyLength(curveOid);

			try
			{
				key = ByteArrayHelper.Resize(key, length);
			}
			catch (ArgumentException ex)
			{
				throw new CryptographicException(StringTable.Get(24712), ex);
			}

			return key;
		}
		internal static void Decode(byte[] data, out byte[] privateKey, out byte[] publicKey)
		{
			var key = new ECPrivateKey();
			Asn1.Deserialize(key, data);
			privateKey = key.PrivateKey.Value;
			publicKey = key.PublicKey != null ? key.PublicKey.Value : null;
		}
		/// <summary>
		/// Maps the curve name to an OID and derives the public key from the parameters, so the
		/// result carries the curve OID and the derived public key.
		/// </summary>
		internal static ECPrivateKey FromParameters(ECKeyParameters keyParameters)
		{
			string curveOid = CurveNames.GetOid(keyParameters.Curve);

			if (curveOid == null) throw new CryptographicException(StringTable.Get(25447));
			if (keyParameters.PrivateKey == null) throw new CryptographicException(StringTable.Get(25428));

			byte[] publicKey = EllipticCurves.GetPublicKey(keyParameters, curveOid);
			return new ECPrivateKey(keyParameters.PrivateKey, publicKey, (Oid)curveOid);
		}
		void IAsn1Type.BeginDecoding(Asn1Tag tag, bool constructed, int length)
		{
			Asn1.CheckTag(Asn1Tag.Sequence, tag, constructed);
		}
		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					return version;
				case 1:
					return privateKey;
				// The curve OID object is created only when the input has this optional element,
				// wrapped in explicit tag 0. The next case does the same for the public key under
				// tag 1, so both stay null for keys that omit them.
				case 65536:
					parameters = new Asn1ObjectId();
					return new Asn1Explicit(parameters, 0);
				case 65537:
					publicKey = new Asn1BitString();
					return new Asn1Explicit(publicKey, 1);
				default:
					return null;
			}
		}
		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
		}
		void IAsn1Type.EndDecoding()
		{
			// Without a curve there is no length to check, so the key stays as encoded.
			if (parameters == null)
			{
				return;
			}

			// For example, a 31-byte key on a curve whose length is 32 comes back as 32 bytes and
			// replaces the octet string; when the length already matches, the decoded object is
			// kept.
			byte[] key = FitToCurve(privateKey.Value, parameters.Oid.Value);

			if (key.Length != privateKey.Length)
			{
				privateKey = new Asn1OctetString(key);
			}
		}
		public void Encode(Asn1Writer writer)
		{
			var values = new List<IAsn1Type>();

			values.Add(version);
			values.Add(privateKey);

			if (parameters != null)
			{
				values.Add(new Asn1Explicit(parameters, 0));
			}

			if (publicKey != null)
			{
				values.Add(new Asn1Explicit(publicKey, 1));
			}

			writer.WriteValues(values.ToArray());
		}
		public static ECPrivateKey Load(byte[] data, string curve)
		{
			var key = new ECPrivateKey();

			try
			{
				Asn1.Deserialize(key, data);
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(StringTable.Get(25404), ex);
			}

			Asn1BitString publicKey = key.PublicKey;
			Asn1OctetString privateKey = key.PrivateKey;

			if (privateKey == null) throw new CryptographicException(StringTable.Get(25428));

			// If the encoding has no curve but the caller names one that CurveNames knows, the key
			// is rebuilt so it gains the OID and a curve-sized private key; an unknown name leaves
			// the decoded key unchanged.
			if (curve != null && key.Parameters == null)
			{
				string curveOid = CurveNames.GetOid(curve);

				if (curveOid != null)
				{
					key = new ECPrivateKey(privateKey.Value, publicKey != null ? publicKey.Value : null, (Oid)curveOid);
				}
			}

			return key;
		}
		public static byte[] Reencode(byte[] data, string curve)
		{
			return Asn1Writer.Serialize(Load(data, curve));
		}
	}
}
