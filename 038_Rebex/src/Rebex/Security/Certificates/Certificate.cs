using System;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// An X.509 certificate, read from its DER encoding.
	/// </summary>
	public class Certificate
	{
		private readonly X509Certificate2 inner;

		public Certificate(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			inner = X509CertificateLoader.LoadCertificate(data);
		}

		/// <summary>
		/// Gets the SHA-1 hash of the certificate as 40 uppercase hex digits.
		/// </summary>
		public string Thumbprint
		{
			get { return inner.Thumbprint; }
		}

		/// <summary>
		/// Gets the algorithm of the certificate's public key.
		/// </summary>
		public KeyAlgorithm KeyAlgorithm
		{
			get
			{
				switch (inner.PublicKey.Oid.Value)
				{
					case "1.2.840.113549.1.1.1": return KeyAlgorithm.RSA;
					case "1.2.840.10040.4.1": return KeyAlgorithm.DSA;
					case "1.2.840.10046.2.1": return KeyAlgorithm.DH;
					case "1.2.840.10045.2.1": return KeyAlgorithm.ECDsa;
					case "1.3.101.112": return KeyAlgorithm.ED25519;
					case "2.16.840.1.101.3.4.3.17":
					case "2.16.840.1.101.3.4.3.18":
					case "2.16.840.1.101.3.4.3.19": return KeyAlgorithm.MLDsa;
					default: return KeyAlgorithm.Unsupported;
				}
			}
		}

		/// <summary>
		/// Gets the DER encoding of the whole certificate.
		/// </summary>
		public byte[] GetRawCertData()
		{
			return inner.GetRawCertData();
		}

		public DistinguishedName GetSubjectName()
		{
			return new DistinguishedName(inner.SubjectName.RawData);
		}

		public DistinguishedName GetIssuerName()
		{
			return new DistinguishedName(inner.IssuerName.RawData);
		}
	}
}
