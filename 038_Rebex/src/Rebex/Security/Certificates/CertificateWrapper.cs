using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Additional Certificate information that does not exist on <see cref="X509Certificate2"/>.
	/// </summary>
	internal struct CertificateWrapper
	{
		// the private key
		private readonly PrivateKeyInfo _privateKey;

		// the entire certificate with complete data
		// also used to verify equality with the certificate object on CertificateStore
		private readonly byte[] _rawCertData;

		// the subject of the issuer certificate
		// used for quick comparison with certificate objects on the store
		private readonly byte[] _rawIssuer;

		/// <summary>
		/// Raw certificate and issuer bytes are captured once here and reused for every comparison
		/// and recreation.
		/// </summary>
		public CertificateWrapper(X509Certificate2 cert, PrivateKeyInfo privateKey)
		{
			_privateKey = privateKey;

			_rawCertData = cert.GetRawCertData();
			_rawIssuer = cert.GetRawIssuer();
		}

		public Certificate CreateCertificate(CertificateStore store)
		{
			// The last argument is true only for stores that are not emulated.
			return Certificate.CreateFromStore(_rawCertData, _privateKey, store.IsEmulated == false);
		}

		public X509Certificate2 CreateInnerCertificate()
		{
			return X509CertificateLoader.LoadCertificate(_rawCertData);
		}

		public bool CompareRawIssuer(byte[] rawIssuer)
		{
			return IntegerNode.Compare(rawIssuer, _rawIssuer);
		}

		public bool CompareRawCertData(byte[] rawCertData)
		{
			return IntegerNode.Compare(rawCertData, _rawCertData);
		}

		/// <summary>
		/// Returns the stored array itself, so callers must not modify it.
		/// </summary>
		public byte[] GetRawCertData()
		{
			return _rawCertData;
		}
	}
}
