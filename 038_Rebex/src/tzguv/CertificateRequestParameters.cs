namespace tzguv;

using System;
using System.Collections.Generic;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

/// <summary>
/// Specifies parameters for <see cref="Certificate.Issue(CertificateAuthority, PublicKey, CertificateRequestParameters)">Certificate.Issue</see> method.
/// </summary>
public class CertificateRequestParameters
{
	private KeyValuePair<CertificateExtensionInfo, byte[]>[] m_extensions;
	/// <summary>
	/// Null means not specified, which is different from 0 or false.
	/// </summary>
	private int? m_maxPathLength;
	private bool? m_isCertificateAuthority;
	private HashingAlgorithmId m_signatureHashAlgorithm;

	/// <summary>
	/// Creates <see cref="CertificateRequestParameters"/> instance.
	/// </summary>
	public CertificateRequestParameters()
	{
		DateTime curTime = DateTime.Now;
		// Seconds and fractions are dropped, so 14:37:52.613 becomes 14:37:00. The result has Kind
		// Unspecified, which ToUniversalTime treats as local time.
		m_validFrom = new DateTime(curTime.Year, curTime.Month, curTime.Day, curTime.Hour, curTime.Minute, 0);
		// Defaults to one year of validity, for example from 2024-03-05 14:37 to 2025-03-05 14:37.
		// AddYears turns 29 February into 28 February.
		m_validTo = m_validFrom.AddYears(1);
	}

	/// <summary>
	/// Gets serial number to use as <see cref="CertificateInfo.SerialNumber"/> for issued <see cref="Certificate"/>.
	/// </summary>
	public byte[] GetCertificateSerialNumber()
	{
		// Returns a copy so callers cannot change the stored bytes. Returns null until a serial
		// number is set.
		return (m_serialNumber != null) ? (byte[])m_serialNumber.Clone() : null;
	}
	/// <summary>
	/// Sets serial number to use as <see cref="CertificateInfo.SerialNumber"/> for issued <see cref="Certificate"/>.
	/// </summary>
	public void SetCertificateSerialNumber(byte[] p0)
	{
		if (p0 == null)
		{
			throw new ArgumentNullException("serialNumber");
		}

		if (p0.Length == 0)
		{
			throw new ArgumentException("Empty serial number.", "serialNumber");
		}

		// Stores a copy, so later changes to the caller's array do not affect the issued serial.
		m_serialNumber = (byte[])p0.Clone();
	}
	/// <summary>
	/// Sets short serial number to use as <see cref="CertificateInfo.SerialNumber"/> for issued <see cref="Certificate"/>.
	/// </summary>
	public void SetShortSerialNumber(int p0)
	{
		// Goes through the same null and empty checks as a byte serial.
		SetCertificateSerialNumber(new ShortSerialNumber(p0).Bytes);
	}
	private byte[] m_serialNumber;

	/// <summary>
	/// Gets or sets SubjectName to use as <see cref="CertificateInfo.SubjectName"/> for issued <see cref="Certificate"/>.
	/// </summary>
	/// <remarks>
	/// <note type="caution">
	/// This property has no default value - it must be set prior
	/// to the <see cref="Certificate.Issue(CertificateAuthority, PublicKey, CertificateRequestParameters)">Certificate.Issue</see> call.
	/// </note>
	/// </remarks>
	public DistinguishedName SubjectName
	{
		get
		{
			return m_subjectName;
		}
		set
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			m_subjectName = value;
		}
	}
	private DistinguishedName m_subjectName;

	/// <summary>
	/// Gets or sets value indicating for what purposes the certificate being issued can be used.
	/// </summary>
	public CertificateKeyPurpose KeyPurpose
	{
		get
		{
			return m_keyPurpose;
		}
		set
		{
			m_keyPurpose = value;
		}
	}
	private CertificateKeyPurpose m_keyPurpose = CertificateKeyPurpose.SignatureAndKeyEncipherment | CertificateKeyPurpose.ServerAuthentication;

	/// <summary>
	/// Gets list of subject alternative names for issued <see cref="Certificate"/>.
	/// </summary>
	public string[] GetSubjectAlternativeNames()
	{
		// Never null, because the setter stores an empty array for null. A copy is returned, so
		// edits to it are not kept.
		return (string[])m_altNames.Clone();
	}
	/// <summary>
	/// Sets list of subject alternative names for issued <see cref="Certificate"/>.
	/// </summary>
	public void SetSubjectAlternativeNames(params string[] p0)
	{
		if (p0 == null)
		{
			// A null argument clears the names, which keeps the getter from returning null.
			m_altNames = new string[0];
		}
		else
		{
			m_altNames = (string[])p0.Clone();
		}
	}
	private string[] m_altNames = new string[0];

	/// <summary>
	/// Gets or sets start date of validity of the certificate being issued.
	/// </summary>
	public DateTime ValidFrom
	{
		get
		{
			return m_validFrom;
		}
		set
		{
			// The check runs on the UTC value. A local or Unspecified time of 1970-01-01 00:30 in
			// a zone ahead of UTC converts to 1969 and is rejected.
			if (value.ToUniversalTime().Year < 1970)
			{
				throw new ArgumentException("Invalid date.", "value");
			}
			m_validFrom = value;
		}
	}
	/// <summary>
	/// Gets or sets end date of validity of the certificate being issued.
	/// </summary>
	public DateTime ValidTo
	{
		get
		{
			return m_validTo;
		}
		set
		{
			if (value.ToUniversalTime().Year < 1970)
			{
				throw new ArgumentException("Invalid date.", "value");
			}
			m_validTo = value;
		}
	}
	private DateTime m_validFrom;
	private DateTime m_validTo;

	/// <summary>
	/// Gets list of certificate policies to write in CertificatePolicies extension.
	/// </summary>
	public PolicyInformationCollection Policies
	{
		get
		{
			// The collection is returned as is and changed in place. It has no setter, so it is
			// never null.
			return m_policies;
		}
	}
	private PolicyInformationCollection m_policies = new PolicyInformationCollection();

	/// <summary>
	/// Gets list of policy constraints to write in PolicyConstraints extension.
	/// </summary>
	public PolicyConstraintsCollection PolicyConstraints
	{
		get
		{
			return m_policyConstraints;
		}
	}
	private PolicyConstraintsCollection m_policyConstraints = new PolicyConstraintsCollection();

	/// <summary>
	/// Gets list of policy mappings.
	/// </summary>
	public PolicyMappingCollection PolicyMappings
	{
		get
		{
			return m_policyMappings;
		}
	}
	private PolicyMappingCollection m_policyMappings = new PolicyMappingCollection();

	/// <summary>
	/// Gets or sets maximum certification path length to write in BasicConstraints extension if the issued cert
	/// is CA certificate.
	/// </summary>
	public int? MaxPathLength
	{
		get
		{
			return m_maxPathLength;
		}
		set
		{
			m_maxPathLength = value;
		}
	}

	/// <summary>
	/// Gets or sets whether the issued certificate is a CA certificate or not.
	/// </summary>
	public bool? IsCertificateAuthority
	{
		get
		{
			return m_isCertificateAuthority;
		}
		set
		{
			m_isCertificateAuthority = value;
		}
	}

	/// <summary>
	/// Gets or sets the public key identifier string for cert being issued.
	/// </summary>
	public string KeyIdentifier
	{
		get
		{
			return m_keyIdentifier;
		}
		set
		{
			if (value != null)
			{
				for (int i = 0; i < value.Length; i++)
				{
					// Only printable ASCII from 0x20 to 0x7E is accepted. A tab or 'é' is
					// rejected, and the message gives its index. Null is accepted and clears the
					// identifier.
					if ((value[i] < ' ') || (value[i] >= '\u0080'))
					{
						throw new ArgumentException(StringUtil.Format("Invalid character at position {0}.", i), "value");
					}
				}
			}
			m_keyIdentifier = value;
		}
	}
	private string m_keyIdentifier;

	/// <summary>
	/// Sets array of ExtendedKeyPurposeId OIDs for ExtendedKeyUsage extension.
	/// </summary>
	public void SetExtendedKeyPurposeIds(params string[] p0)
	{
		// An empty array becomes null, so null is the only sign that ExtendedKeyUsage is omitted.
		// The array is stored without a copy.
		if ((p0 != null) && (p0.Length == 0))
		{
			p0 = null;
		}
		m_keyPurposeIds = p0;
	}
	/// <summary>
	/// Gets array of ExtendedKeyPurposeId OIDs for ExtendedKeyUsage extension.
	/// If this parameter is null, ExtendedKeyUsage will be omitted.
	/// </summary>
	public string[] GetExtendedKeyPurposeIds()
	{
		return m_keyPurposeIds;
	}
	private string[] m_keyPurposeIds;

	/// <summary>
	/// Sets extensions for the issued <see cref="Certificate"/>.
	/// </summary>
	public void SetExtensions(params KeyValuePair<CertificateExtensionInfo, byte[]>[] p0)
	{
		// An empty array becomes null, the same as for purpose IDs. The array is stored without a
		// copy.
		if ((p0 != null) && (p0.Length == 0))
		{
			p0 = null;
		}
		m_extensions = p0;
	}
	/// <summary>
	/// Gets extensions for the issued <see cref="Certificate"/>.
	/// </summary>
	public KeyValuePair<CertificateExtensionInfo, byte[]>[] GetExtensions()
	{
		return m_extensions;
	}

	/// <summary>
	/// Gets or sets value that specifies which hashing algorithm to use when signing the certificate
	/// being issued.
	/// </summary>
	public HashingAlgorithmId SignatureHashAlgorithm
	{
		get
		{
			return m_signatureHashAlgorithm;
		}
		set
		{
			m_signatureHashAlgorithm = value;
		}
	}

	internal SignatureHashAlgorithm? GetSignerHashAlgorithm()
	{
		HashingAlgorithmId algorithmId = SignatureHashAlgorithm;
		// The default value means no hash was chosen here, so null is returned.
		if (algorithmId == default(HashingAlgorithmId))
		{
			return null;
		}

		SignatureHashAlgorithm signatureAlgorithm = HashingAlgorithmStuff.ToSignatureHashAlgorithm(algorithmId);
		// The setter accepts any value, so an unsupported algorithm only fails here, when the
		// signer algorithm is requested.
		if (signatureAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported)
		{
			throw new InvalidOperationException("Specified CertificateInfo.SignatureHashAlgorithm is not supported.");
		}

		return signatureAlgorithm;
	}
}
