/*
 * Pairs an issuer name with a serial number integer as an ASN.1 sequence, built either from a
 * distinguished name and serial bytes or filled during decoding. CreateChild creates the issuer at
 * position 0 and the serial number at position 1. EndDecode fails if either one was not created.
 */
using System.Security.Cryptography;

namespace lorvinex
{
	/// <summary>
	/// Represents ASN.1 structure IssuerAndSerialNumber.
	/// </summary>
	internal class IssuerAndSerialNumber : IAsnObject
	{
		private AsnName issuer;
		private AsnInteger serialNumber;

		public IssuerAndSerialNumber()
		{
		}

		public IssuerAndSerialNumber(DistinguishedName dn, byte[] serialNumber)
		{
			issuer = new AsnName(dn);
			this.serialNumber = new AsnInteger(serialNumber);
		}

		public DistinguishedName Issuer
		{
			get
			{
				return issuer.Name;
			}
		}

		public byte[] SerialNumber
		{
			get
			{
				return serialNumber.Value;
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
					issuer = new AsnName();
					return issuer;

				case 1:
					serialNumber = new AsnInteger();
					return serialNumber;

				default:
					return null;
			}
		}

		void IAsnObject.PutContent(byte[] buffer, int offset, int count)
		{
		}

		void IAsnObject.EndDecode()
		{
			if (issuer == null)
			{
				throw new CryptographicException(Resources.Get(714));
			}

			if (serialNumber == null)
			{
				throw new CryptographicException(Resources.Get(315));
			}
		}

		void IAsnObject.Encode(AsnWriter writer)
		{
			// The fields are written in the same order that CreateChild expects them: issuer
			// first, then serial number.
			writer.WriteConstructed(AsnType.Sequence, new IAsnObject[] { issuer, serialNumber });
		}
	}
}
