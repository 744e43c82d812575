/*
 * Holds an algorithm identifier and a raw public key as an ASN.1 sequence; it is filled only by
 * decoding, because the constructor sets nothing. CreateChild assigns position 0 to the algorithm
 * and position 1 to the key, and EndDecode fails if either one is missing.
 */
using System.Security.Cryptography;

namespace lorvinex
{
	/// <summary>
	/// Represents ASN.1 structure OriginatorPublicKey.
	/// </summary>
	internal class OriginatorPublicKey : IAsnObject
	{
		private AlgorithmIdentifier algorithm;
		private AsnAny publicKey;

		public AlgorithmIdentifier Algorithm
		{
			get
			{
				return algorithm;
			}
		}

		public byte[] PublicKey
		{
			get
			{
				// The key is kept as an AsnAny, so this returns its stored data without parsing
				// it.
				return publicKey.Data;
			}
		}

		void IAsnObject.BeginDecode(AsnType type, bool constructed, int position)
		{
			AsnHelper.CheckType(AsnType.Sequence, type, constructed);
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			switch (position)
			{
				case 0:
					algorithm = new AlgorithmIdentifier();
					return algorithm;

				case 1:
					publicKey = new AsnAny();
					return publicKey;

				default:
					return null;
			}
		}

		void IAsnObject.PutContent(byte[] buffer, int offset, int count)
		{
		}

		void IAsnObject.EndDecode()
		{
			if (algorithm == null)
			{
				throw new CryptographicException(Resources.Get(358));
			}

			if (publicKey == null)
			{
				throw new CryptographicException(Resources.Get(429));
			}
		}

		void IAsnObject.Encode(AsnWriter writer)
		{
			writer.WriteConstructed(AsnType.Sequence, new IAsnObject[] { algorithm, publicKey });
		}

		public OriginatorPublicKey()
		{
		}
	}
}
