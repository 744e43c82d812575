using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Represents certificate Info,
	/// which is used to issue a certificate by the CertificateIssuer class.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1815")]
	public class CertificateInfo
	{
		private byte[] serialNumber;

		private DistinguishedName subjectName;

		private DateTime validFrom;
		private DateTime validTo;

		private string subjectAlternativeNameEmail;
		private string[] subjectAlternativeNameIPs;
		private KeyValuePair<ExtensionId, byte[]>[] subjectAlternativeNameExtensions;
		private HashingAlgorithmId hashAlgorithm;

		/// <summary>
		/// Defaults to DigitalSignature with KeyEncipherment; adding KeyCertSign makes the issuer
		/// add basic constraints.
		/// </summary>
		internal KeyUses usage = KeyUses.DigitalSignature | KeyUses.KeyEncipherment;
		internal string[] extendedKeyUsages = new string[0];

		private readonly ExtensionCollection extensions = new ExtensionCollection();
		private readonly CrlDistributionPointCollection crlDistributionPoints = new CrlDistributionPointCollection();

		/// <summary>
		/// Initializes a new instance of the CertificateInfo class.
		/// </summary>
		public CertificateInfo()
		{
			var now = DateTime.Now;
			// Seconds and milliseconds are dropped so the default validity begins on a whole
			// minute of local time; for example, 10:42:37.5 becomes 10:42:00.
			validFrom = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			// The default validity is one year; for example, a start of 10:42 on 3 March gives an
			// end of 10:42 on 3 March of the next year.
			validTo = validFrom.AddYears(1);
		}

		/// <summary>
		/// Returns the value of the Serial Number.
		/// </summary>
		/// <returns>The value of the Serial Number.</returns>
		public byte[] GetSerialNumber()
		{
			// Returns a copy so that callers cannot change the stored serial number through the
			// array.
			return serialNumber == null ? null : (byte[])serialNumber.Clone();
		}

		/// <summary>
		/// Sets the serial number to a certificate.
		/// <para>
		/// Serial number is a positive integer assigned by the CA to each certificate.
		/// It must be unique for each certificate issued by a given CA (i.e., the issuer name and serial number identify a unique certificate).
		/// </para>
		/// </summary>
		/// <param name="value">The value of the Serial Number.</param>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="value"/> is an empty array.</exception>
		public void SetSerialNumber(byte[] value)
		{
			if (value == null)
				throw new ArgumentNullException("value");
			if (value.Length == 0)
				throw new ArgumentException("Serial number cannot be empty.", "value");

			serialNumber = (byte[])value.Clone();
		}

		/// <summary>
		/// Sets the serial number to a certificate.
		/// <para>
		/// Serial number is a positive integer assigned by the CA to each certificate.
		/// It must be unique for each certificate issued by a given CA (i.e., the issuer name and serial number identify a unique certificate).
		/// </para>
		/// </summary>
		/// <param name="value">The value of the Serial Number.</param>
		public void SetSerialNumber(int value)
		{
			// The integer goes through AsnInteger so the stored bytes are its ASN.1 integer
			// encoding, not the raw machine bytes.
			SetSerialNumber(new AsnInteger(value).V);
		}

		/// <summary>
		/// The subject name of the issued certificate.
		/// </summary>
		public DistinguishedName SubjectName
		{
			get { return subjectName; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				subjectName = value;
			}
		}

		/// <summary>
		/// The value of the key usage extension flags,
		/// specifying the public key purpose.
		/// </summary>
		public KeyUses Usage { get { return usage; } set { usage = value; } }

		/// <summary>
		/// Gets the extended key usage.
		/// </summary>
		/// <returns>A copy of the specified key usages.</returns>
		/// <seealso cref="SetExtendedKeyUsages(string[])"/>
		public string[] GetExtendedKeyUsages()
		{
			return (string[])extendedKeyUsages.Clone();
		}

		/// <summary>
		/// Sets the extended key usage.
		/// </summary>
		/// <param name="values">A collection of required usages (or null).</param>
		/// <seealso cref="GetExtendedKeyUsages"/>
		public void SetExtendedKeyUsages(params string[] values)
		{
			// Null is stored as an empty array so that GetExtendedKeyUsages never returns null;
			// the issuer adds no extended key usage extension when it is empty.
			if (values == null)
			{
				extendedKeyUsages = new string[0];
				return;
			}

			extendedKeyUsages = (string[])values.Clone();
		}

		/// <summary>
		/// The beginning of the period of certificate validity.
		/// </summary>
		public DateTime ValidFrom
		{
			get { return validFrom; }
			set
			{
				// The 1970 limit is checked against the UTC value, but the value is stored with
				// its original Kind.
				DateTime dtx = value.ToUniversalTime();
				if (dtx.Year < 1970)
				{
					throw new ArgumentException("Version Validity must be a date-time after 1970.", "value");
				}
				validFrom = value;
			}
		}

		/// <summary>
		/// The end of the period of certificate validity.
		/// </summary>
		public DateTime ValidTo
		{
			get { return validTo; }
			set
			{
				DateTime dtx = value.ToUniversalTime();
				if (dtx.Year < 1970)
				{
					throw new ArgumentException("Version Validity must be a date-time after 1970.", "value");
				}
				validTo = value;
			}
		}

		/// <summary>
		/// Additional extensions of the issued certificate.
		/// </summary>
		public ExtensionCollection Extensions
		{
			get { return extensions; }
		}

		/// <summary>
		/// CRL distribution points of the issued certificate.
		/// </summary>
		public CrlDistributionPointCollection CrlDistributionPoints
		{
			get { return crlDistributionPoints; }
		}

		/// <summary>
		/// The e-mail address stored in the subject alternative name extension.
		/// <para>
		/// In the issued certificate, Subject Alternative Name extension should be always marked as non-critical.
		/// </para>
		/// </summary>
		/// <exception cref="ArgumentException">The value contains a non-ASCII or control character.</exception>
		public string SubjectAlternativeNameEmail
		{
			get { return subjectAlternativeNameEmail; }
			set
			{
				if (value != null)
				{
					for (int i = 0; i < value.Length; i++)
					{
						char c = value[i];
						// Only printable ASCII is allowed, code points 32 to 127; control
						// characters and non-ASCII characters throw.
						if (c < 32 || c >= 128)
							throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Invalid character at position {0}.", i), "value");
					}
				}
				subjectAlternativeNameEmail = value;
			}
		}

		/// <summary>
		/// Updates subject alternative name extension value with IP addresses or host names.
		/// <para>
		/// In the issued certificate, Subject Alternative Name extension should be always marked as non-critical.
		/// </para>
		/// </summary>
		/// <param name="ips">Extension value.</param>
		public void SetSubjectAlternativeNameIPs(params string[] ips)
		{
			// An empty array is stored as null, so the issuer treats it the same as not setting
			// any names.
			if (ips != null && ips.Length == 0)
				ips = null;
			subjectAlternativeNameIPs = ips;
		}

		/// <summary>
		/// Gets the IP addresses or host names of the subject alternative name extension.
		/// </summary>
		public string[] GetSubjectAlternativeNameIPs()
		{
			// Returns the stored array itself rather than a copy, so changes to it show up in the
			// next certificate issued.
			return subjectAlternativeNameIPs;
		}

		/// <summary>
		/// Updates arbitrary subject alternative name value.
		/// </summary>
		/// <param name="values">Array of name type IDs and their values.</param>
		public void SetSubjectAlternativeNameExtension(params KeyValuePair<ExtensionId, byte[]>[] values)
		{
			// The array is kept by reference, and an empty array is stored as null just like a
			// null argument.
			subjectAlternativeNameExtensions = values == null || values.Length == 0 ? null : values;
		}

		/// <summary>
		/// Gets arbitrary subject alternative name values.
		/// </summary>
		public KeyValuePair<ExtensionId, byte[]>[] GetSubjectAlternativeNameExtension()
		{
			return subjectAlternativeNameExtensions;
		}

		///<summary>
		/// Gets or sets the hash algorithm.
		///</summary>
		public HashingAlgorithmId HashAlgorithm
		{
			get { return hashAlgorithm; }
			set { hashAlgorithm = value; }
		}

		// internal helper:

		internal SignatureHashAlgorithm? GetHashAlgorithm()
		{
			HashingAlgorithmId id = HashAlgorithm;

			// no explicit algorithm specified
			if (id == default(HashingAlgorithmId))
				return null;

			SignatureHashAlgorithm alg = AlgorithmIdMap.TryGetSignatureHashAlgorithm(id);
			// A hash with no signature mapping fails here, before any key is used.
			if (alg == SignatureHashAlgorithm.Unsupported)
				throw new InvalidOperationException("Unsupported hash algorithm.");

			return alg;
		}
	}

	/// <summary>
	/// Represents information about certificate revocations,
	/// which is used during certificate revocation list issue.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1815")]
	public class TbsCertListInfo
	{
		private DateTime thisUpdate;
		private DateTime nextUpdate;

		/// <summary>
		/// Initializes a new instance of the TbsCertListInfo class.
		/// </summary>
		public TbsCertListInfo()
		{
			var now = DateTime.Now;
			// Same whole-minute truncation as CertificateInfo; the default next update is seven
			// days later.
			thisUpdate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			nextUpdate = thisUpdate.AddDays(7);
		}

		/// <summary>
		/// The issue date of the revocation list.
		/// </summary>
		public DateTime ThisUpdate
		{
			get { return thisUpdate; }
			set
			{
				DateTime dtx = value.ToUniversalTime();
				if (dtx.Year < 1970)
				{
					throw new ArgumentException("Version Validity must be a date-time after 1970.", "value");
				}
				thisUpdate = value;
			}
		}

		/// <summary>
		/// The date by which the next revocation list will be issued.
		/// </summary>
		public DateTime NextUpdate
		{
			get { return nextUpdate; }
			set
			{
				DateTime dtx = value.ToUniversalTime();
				if (dtx.Year < 1970)
				{
					throw new ArgumentException("Version Validity must be a date-time after 1970.", "value");
				}
				nextUpdate = value;
			}
		}
	}
}
