/*
 * Collects the settings a certificate is built from: serial number, subject, validity window, key
 * usages, alternative names, path length, hash algorithm, and caller-filled extension, policy and
 * constraint collections. Setters check their input as it arrives. CertificateIssuer reads
 * everything back through the getters and itself rejects a missing serial or subject or a
 * non-positive validity window. Defaults give a one-year window starting at the current local
 * minute, and DigitalSignature plus KeyEncipherment usage.
 */
using System;
using System.Collections.Generic;
using HashingAlgorithmId = Rebex.Security.Cryptography.HashingAlgorithmId;
using SignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;
using KeyUses = Rebex.Security.Certificates.KeyUses;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;

namespace przdo
{
	public class CertificateInfo
	{
		private byte[] serialNumber;
		private DistinguishedName subject;
		private DateTime effectiveDate;
		private DateTime expirationDate;
		private string mailAddress;
		private string[] alternativeHostnames;
		private KeyValuePair<dyuiq, byte[]>[] otherNames;
		private int? pathLengthConstraint;
		private HashingAlgorithmId hashAlgorithm;
		private KeyUses usage = KeyUses.DigitalSignature | KeyUses.KeyEncipherment;
		/// <summary>
		/// Kept non-null so GetExtendedUsage can clone it without a null check.
		/// </summary>
		private string[] extendedUsage = new string[0];
		private ueepd extensions = new ueepd();
		private yvfis policies = new yvfis();
		private itdag constraints = new itdag();

		public CertificateInfo()
		{
			DateTime now = DateTime.Now;
			// Seconds and smaller parts are dropped: a call at 10:42:37.5 gives 10:42:00, and
			// expiration becomes the same minute one year later.
			effectiveDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			expirationDate = effectiveDate.AddYears(1);
		}

		public byte[] GetSerialNumber()
		{
			if (serialNumber == null)
			{
				return null;
			}
			// Returns a copy, so a caller changing the array does not alter the stored serial
			// number.
			return (byte[])serialNumber.Clone();
		}

		public void SetSerialNumber(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(bg.ck(31134));
			}
			if (value.Length == 0)
			{
				throw new ArgumentException(bg.ck(9064), bg.ck(31134));
			}
			// Null and empty arrays are both rejected, and the stored copy does not follow later
			// changes to the caller's array.
			serialNumber = (byte[])value.Clone();
		}

		public void SetSerialNumber(int value)
		{
			// The integer becomes bytes through henaf's ihtaf, then goes through the byte-array
			// overload's checks and copying.
			this.SetSerialNumber(new henaf(value).ihtaf);
		}

		public KeyUses Usage
		{
			get
			{
				return usage;
			}
			set
			{
				usage = value;
			}
		}

		public DistinguishedName Subject
		{
			get
			{
				return subject;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(bg.ck(22062));
				}
				subject = value;
			}
		}

		public string[] GetExtendedUsage()
		{
			return (string[])extendedUsage.Clone();
		}

		public void SetExtendedUsage(params string[] usages)
		{
			if (usages == null)
			{
				extendedUsage = new string[0];
				return;
			}
			extendedUsage = (string[])usages.Clone();
		}

		public DateTime EffectiveDate
		{
			get
			{
				return effectiveDate;
			}
			set
			{
				// The year is judged after conversion to UTC, so values before 1970 in UTC throw.
				// Ordering against ExpirationDate is not checked here; CreateCertificate does
				// that.
				if (value.ToUniversalTime().Year < 1970)
				{
					throw new ArgumentException(bg.ck(8989), bg.ck(22062));
				}
				effectiveDate = value;
			}
		}

		public DateTime ExpirationDate
		{
			get
			{
				return expirationDate;
			}
			set
			{
				if (value.ToUniversalTime().Year < 1970)
				{
					throw new ArgumentException(bg.ck(8989), bg.ck(22062));
				}
				expirationDate = value;
			}
		}

		public ueepd Extensions
		{
			get
			{
				return extensions;
			}
		}

		public yvfis Policies
		{
			get
			{
				return policies;
			}
		}

		public itdag Constraints
		{
			get
			{
				return constraints;
			}
		}

		public int? PathLengthConstraint
		{
			get
			{
				return pathLengthConstraint;
			}
			set
			{
				pathLengthConstraint = value;
			}
		}

		public string MailAddress
		{
			get
			{
				return mailAddress;
			}
			set
			{
				if (value != null)
				{
					for (int i = 0; i < value.Length; i++)
					{
						char c = value[i];
						// Only characters from space up to 0x7F pass. A control character or
						// anything from 0x80 up throws, with its index put into the message. A
						// null value skips the loop and clears the address.
						if (c < ' ' || c >= '\u0080')
						{
							throw new ArgumentException(roihn.ihwnc(bg.ck(8975), i), bg.ck(22062));
						}
					}
				}
				mailAddress = value;
			}
		}

		public void SetAlternativeHostnames(params string[] hostnames)
		{
			// An empty array is stored as null, so the issuer treats it like no hostnames. A
			// non-empty array is stored as given, without the copy that extended usage gets.
			if (hostnames != null && hostnames.Length == 0)
			{
				hostnames = null;
			}
			alternativeHostnames = hostnames;
		}

		public string[] GetAlternativeHostnames()
		{
			// Returns the stored array itself, so changes made by the caller reach the certificate
			// built later.
			return alternativeHostnames;
		}

		public void SetOtherNames(params KeyValuePair<dyuiq, byte[]>[] names)
		{
			// As with hostnames, an empty array collapses to null and a non-empty one is kept by
			// reference.
			if (names != null && names.Length == 0)
			{
				names = null;
			}
			otherNames = names;
		}

		public KeyValuePair<dyuiq, byte[]>[] GetOtherNames()
		{
			return otherNames;
		}

		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return hashAlgorithm;
			}
			set
			{
				hashAlgorithm = value;
			}
		}

		internal SignatureHashAlgorithm? GetSignatureHashAlgorithm()
		{
			HashingAlgorithmId algorithm = this.HashAlgorithm;
			// A zero HashAlgorithm yields null, which the issuer passes unchanged to nkvkv.
			// Otherwise jhege.tbuoh maps the id, and a result of Unsupported throws before any
			// signing begins.
			if (algorithm == 0)
			{
				return null;
			}
			SignatureHashAlgorithm result = jhege.tbuoh(algorithm);
			if (result == SignatureHashAlgorithm.Unsupported)
			{
				throw new InvalidOperationException(bg.ck(9170));
			}
			return new SignatureHashAlgorithm?(result);
		}
	}
}
