using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Represents additional info about the certificate that is being issued.
	/// </summary>
	public class CertificateInfo
	{
		/// <summary>
		/// Null until a serial number is set; issuing a certificate throws while it is still null.
		/// </summary>
		private byte[] serialNumber;

		private RelativeDistinguishedNameCollection subject;

		private DateTime notBefore;
		private DateTime notAfter;
		private string alias;
		private string[] subjectAlternativeNames;

		private KeyValuePair<ObjectIdentifier, byte[]>[] customExtensions;

		private int? pathLength;

		private HashingAlgorithmId _signatureHashAlgorithm;
		/// <summary>
		/// Default usage for a new certificate: basic TLS transaction signing together with AES
		/// encryption.
		/// </summary>
		private CertificateType certificateType = CertificateType.BasicTlsTransactionSigning | CertificateType.AesEncryption;

		private string[] certificatePolicies = new string[0];

		private CertificateExtensionCollection extensions = new CertificateExtensionCollection();
		private CrlDistributionPointCollection crlDistributionPoints = new CrlDistributionPointCollection();
		private IAccessDescriptionCollection authorityInformationAccess = new IAccessDescriptionCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateInfo"/> class.
		/// </summary>
		public CertificateInfo()
		{
			// Seconds are dropped, so the default validity starts on a whole minute of local time
			// and lasts exactly one year.
			DateTime now = DateTime.Now;

			notBefore = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			notAfter = notBefore.AddYears(1);
		}

		/// <summary>
		/// Gets the serial number.
		/// </summary>
		public byte[] GetSerialNumber()
		{
			if (this.serialNumber == null)
			{
				return null;
			}

			// A copy is returned, so changing the array never changes the stored serial number.
			return (byte[])this.serialNumber.Clone();
		}

		/// <summary>
		/// Sets the serial number.
		/// </summary>
		/// <exception cref="ArgumentException">Serial number is empty.</exception>
		public void SetSerialNumber(byte[] serialNumber)
		{
			if (serialNumber == null)
				throw new ArgumentNullException(nameof(serialNumber));

			// An empty array is rejected, so a serial number that has been set always has at least
			// one byte.
			if (serialNumber.Length == 0)
				throw new ArgumentException(ExceptionResources.ArrayIsEmpty, nameof(serialNumber));

			this.serialNumber = (byte[])serialNumber.Clone();
		}

		/// <summary>
		/// Sets the serial number.
		/// </summary>
		public void SetSerialNumber(int serialNumber)
		{
			this.SetSerialNumber(new SerialNumber(serialNumber).Value);
		}

		/// <summary>
		/// Gets or sets the subject.
		/// </summary>
		public RelativeDistinguishedNameCollection Subject
		{
			get
			{
				return subject;
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				subject = value;
			}
		}

		/// <summary>
		/// Gets or sets the certificate type.
		/// </summary>
		public CertificateType CertificateType
		{
			get
			{
				return certificateType;
			}

			set
			{
				certificateType = value;
			}
		}

		/// <summary>
		/// Gets the certificate policies.
		/// </summary>
		public string[] GetCertificatePolicies()
		{
			return (string[])certificatePolicies.Clone();
		}

		/// <summary>
		/// Sets the certificate policies.
		/// </summary>
		public void SetCertificatePolicies(params string[] policies)
		{
			if (policies == null)
			{
				certificatePolicies = new string[0];
				return;
			}

			certificatePolicies = (string[])policies.Clone();
		}

		/// <summary>
		/// Gets or sets issusing time.
		/// </summary>
		public DateTime NotBefore
		{
			get
			{
				return notBefore;
			}

			set
			{
				// The year is checked in UTC, so a local time just after 1970 begins can still
				// fail when it falls in 1969 UTC.
				if (value.ToUniversalTime().Year < 1970)
					throw new ArgumentException(ExceptionResources.DateOutOfValidRange, nameof(value));
				notBefore = value;
			}
		}

		/// <summary>
		/// Gets or sets not-after time.
		/// </summary>
		public DateTime NotAfter
		{
			get
			{
				return notAfter;
			}

			set
			{
				if (value.ToUniversalTime().Year < 1970)
					throw new ArgumentException(ExceptionResources.DateOutOfValidRange, nameof(value));
				notAfter = value;
			}
		}

		/// <summary>
		/// Gets the certificate extensions.
		/// </summary>
		public CertificateExtensionCollection Extensions
		{
			get
			{
				return extensions;
			}
		}

		/// <summary>
		/// Gets the CRL distribution points.
		/// </summary>
		public CrlDistributionPointCollection CrlDistributionPoints
		{
			get
			{
				return crlDistributionPoints;
			}
		}

		/// <summary>
		/// Gets the authority information access descriptions.
		/// </summary>
		public IAccessDescriptionCollection AuthorityInformationAccess
		{
			get
			{
				return authorityInformationAccess;
			}
		}

		/// <summary>
		/// Gets or sets the path length constraint.
		/// </summary>
		public int? PathLength
		{
			get
			{
				return pathLength;
			}

			set
			{
				pathLength = value;
			}
		}

		/// <summary>
		/// Gets or sets the alias.
		/// </summary>
		public string Alias
		{
			get
			{
				return alias;
			}

			set
			{
				if (value != null)
				{
					for (int i = 0; i < value.Length; i++)
					{
						char c = value[i];
						// Only printable ASCII is allowed, codes 32 to 127; the error names the
						// index of the first character that fails.
						if (c < 32 || c >= 128)
							throw new ArgumentException(StringUtil.Format(ExceptionResources.InvalidCharacterAtPosition, i), nameof(value));
					}
				}

				alias = value;
			}
		}

		/// <summary>
		/// Sets the subject alternative names.
		/// </summary>
		public void SetSubjectAlternativeNames(params string[] names)
		{
			// An empty array is kept as null, so no alternative names are added. The array itself
			// is stored without copying.
			if (names != null && names.Length == 0)
				names = null;

			subjectAlternativeNames = names;
		}

		/// <summary>
		/// Gets the subject alternative names.
		/// </summary>
		public string[] GetSubjectAlternativeNames()
		{
			return subjectAlternativeNames;
		}

		/// <summary>
		/// Sets the custom certificate extensions.
		/// </summary>
		public void SetCustomExtensions(params KeyValuePair<ObjectIdentifier, byte[]>[] extensions)
		{
			// An empty array is kept as null, like the subject alternative names.
			if (extensions != null && extensions.Length == 0)
				extensions = null;

			customExtensions = extensions;
		}

		/// <summary>
		/// Gets the custom certificate extensions.
		/// </summary>
		public KeyValuePair<ObjectIdentifier, byte[]>[] GetCustomExtensions()
		{
			return customExtensions;
		}

		/// <summary>
		/// Gets or sets the hash algorithm used when signing the certificate.
		/// </summary>
		public HashingAlgorithmId SignatureHashAlgorithm
		{
			get
			{
				return _signatureHashAlgorithm;
			}

			set
			{
				_signatureHashAlgorithm = value;
			}
		}

		internal SignatureHashAlgorithm? GetSignatureHashAlgorithm()
		{
			HashingAlgorithmId hashAlgorithm = SignatureHashAlgorithm;
			// The default hash value means "not chosen"; null lets the signer pick its own
			// algorithm.
			if (hashAlgorithm == default(HashingAlgorithmId))
				return null;

			Rebex.Security.Certificates.SignatureHashAlgorithm signAlg = SignatureAlgorithmMapper.GetSignatureHashAlgorithm(hashAlgorithm);
			if (signAlg == Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported)
				throw new InvalidOperationException(ExceptionResources.UnsupportedSignatureAlgorithm);

			return signAlg;
		}
	}
}
