/*
 * Guesses the kind of key in a DER blob by decoding only its outer sequence and recording the
 * ASN.1 type of each top-level element without decoding their contents. Detect runs the decoder
 * with a fresh instance as the root node. CreateNode records the types and the element count.
 * Detect then matches that shape against the known layouts.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal class FormatDetect : IAsn1Node
	{
		/// <summary>
		/// Only the first four element types are kept, because Detect never looks past index 2.
		/// Later elements only raise _count.
		/// </summary>
		private readonly Asn1Type[] _types = new Asn1Type[4];
		private int _count;

		public static bool Detect(byte[] data, int length, out PrivateKeyInfo.KeyFormat format, out Security.Certificates.KeyAlgorithm algorithm, out string info)
		{
			FormatDetect d = new FormatDetect();
			Asn1Decoder.Decode(d, data, 0, length);

			info = null;
			algorithm = Security.Certificates.KeyAlgorithm.Unsupported;
			format = PrivateKeyInfo.KeyFormat.PublicKey;
			// When nothing matches, Detect returns false, but format may still hold PublicKey or
			// SslEay. info is left as "" if the SslEay check got that far.
			if (d._types[0] != Asn1Type.Integer)
			{
				if (d._count == 2)
				{
					if (d._types[1] == Asn1Type.OctetString)
					{
						format = PrivateKeyInfo.KeyFormat.EncryptedPrivateKey;
						algorithm = Security.Certificates.KeyAlgorithm.Unsupported;
						return true;
					}
					if (d._types[1] == Asn1Type.BitString)
					{
						format = PrivateKeyInfo.KeyFormat.PublicKey;
						algorithm = Security.Certificates.KeyAlgorithm.Unsupported;
						return true;
					}
				}
			}
			else
			{
				if (d._count >= 3)
				{
					if (d._types[1] == Asn1Type.Integer)
					{
						if (d._types[2] != Asn1Type.Integer)
						{
							return false;
						}
						info = "";
						format = PrivateKeyInfo.KeyFormat.SslEay;
						// For example, a sequence of nine integers gives _count 9 and RSA, and six
						// integers give DSA. Seven or eight integers fall through to false.
						if (d._count == 6) // DSA
						{
							algorithm = Security.Certificates.KeyAlgorithm.DSA;
							return true;
						}
						if (d._count >= 9) // RSA
						{
							algorithm = Security.Certificates.KeyAlgorithm.RSA;
							return true;
						}
					}
					else if (d._types[2] == Asn1Type.OctetString)
					{
						// The first element is an integer, the second is not, and the third is an
						// octet string.
						format = PrivateKeyInfo.KeyFormat.PrivateKey;
						algorithm = Security.Certificates.KeyAlgorithm.Unsupported;
						return true;
					}
				}
			}
			return false;
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// Positions arrive in order, so after decoding this holds the number of top-level
			// elements.
			_count = position + 1;
			if (position < 4)
			{
				_types[position] = type;
			}
			return null;
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
		}

		public void Save(Asn1Encoder output)
		{
		}
	}
}
