/*
 * Holds an identifier made of a hash algorithm, an issuer name hash, an issuer key hash and a
 * serial number. It is built either from raw values by the public constructor or by a decoder
 * through the xfymm callbacks. When decoding, dxkan creates each field for child numbers 0 to 3,
 * dxiom rejects the object if any of the four is still null, and huzkl writes them back in that
 * same order.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace srzqn
{
	public class CertificateId : xfymm
	{
		private gfihj hashAlgorithm;
		private zwmfz nameHash;
		private zwmfz keyHash;
		private xvypp serial;

		public HashingAlgorithmId HashAlgorithm
		{
			get { return hashAlgorithm.kbybq(false); }
		}

		public byte[] IssuerNameHash
		{
			get { return nameHash.bmdnz; }
		}

		public byte[] IssuerKeyHash
		{
			get { return keyHash.bmdnz; }
		}

		public byte[] SerialNumber
		{
			get { return serial.bmdnz; }
		}

		public CertificateId()
		{
		}

		public CertificateId(byte[] serialNumber, byte[] issuerNameHash, byte[] issuerKeyHash, HashingAlgorithmId hashAlg)
		{
			hashAlgorithm = gfihj.cowwr(hashAlg);
			nameHash = new zwmfz(issuerNameHash);
			keyHash = new zwmfz(issuerKeyHash);
			serial = new xvypp(serialNumber, false);
		}

		void xfymm.hymoz(qjhlm tag, bool constructed, int tagNumber)
		{
			snhez.jqxla(qjhlm.cvafz, tag, constructed);
		}

		xfymm xfymm.dxkan(qjhlm tag, bool constructed, int tagNumber)
		{
			switch (tagNumber)
			{
				case 0:
					hashAlgorithm = new gfihj();
					return hashAlgorithm;
				case 1:
					nameHash = new zwmfz();
					return nameHash;
				case 2:
					keyHash = new zwmfz();
					return keyHash;
				case 3:
					serial = new xvypp();
					return serial;
				// Child numbers other than 0 to 3 get no object here, so the caller of dxkan
				// decides what to do with them.
				default:
					return null;
			}
		}

		void xfymm.dxiom()
		{
			if (hashAlgorithm == null)
				throw new CryptographicException(az.br(3906));
			if (nameHash == null)
				throw new CryptographicException(az.br(3958));
			if (keyHash == null)
				throw new CryptographicException(az.br(3992));
			if (serial == null)
				throw new CryptographicException(az.br(4045));
		}

		/// <summary>
		/// Raw content bytes are ignored, because every field is read through the objects that
		/// dxkan returned.
		/// </summary>
		void xfymm.homwf(byte[] data, int offset, int count)
		{
		}

		void xfymm.huzkl(qnyvp encoder)
		{
			encoder.rezof(new xfymm[] { hashAlgorithm, nameHash, keyHash, serial });
		}
	}
}
