// Written from its callers (OcspResponseParser.cs, which logs how many entries they hold), on przdo's ASN.1 codec.
using System.Collections.Generic;
using przdo;

namespace Rebex.Security.Cryptography.X509Certificates;

/// <summary>
/// A SEQUENCE OF entries of a certificate extension, each kept as its encoding.
/// </summary>
internal abstract class CertificateExtensionList : List<mklxp>, xhzls
{
	void xhzls.egoam(ydwri tag, bool isConstructed, int length)
	{
		fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
	}

	xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
	{
		mklxp entry = new mklxp();
		Add(entry);
		return entry;
	}

	void xhzls.vszwr(byte[] buffer, int offset, int count)
	{
	}

	void xhzls.qqtyr()
	{
	}

	void xhzls.xshbp(qiytt writer)
	{
		writer.qknqc(this);
	}

	/// <summary>
	/// Decodes the value of the certificate's extension of the given OID; null when the
	/// certificate has no such extension.
	/// </summary>
	protected static T Read<T>(vvfjp certificate, string oid) where T : CertificateExtensionList, new()
	{
		dllyv extension = certificate.mfxzq(oid);
		if (extension == null)
		{
			return null;
		}

		T list = new T();
		fcgca.bktbh(list, extension.pncij);
		return list;
	}
}

/// <summary>
/// The AccessDescriptions of the authority information access extension.
/// </summary>
internal class AccessDescriptionCollection : CertificateExtensionList
{
	internal static AccessDescriptionCollection Read(vvfjp certificate)
	{
		return Read<AccessDescriptionCollection>(certificate, "1.3.6.1.5.5.7.1.1");
	}
}

/// <summary>
/// The DistributionPoints of the CRL distribution points extension.
/// </summary>
internal class CrlDistributionPointCollection : CertificateExtensionList
{
	internal static CrlDistributionPointCollection Read(vvfjp certificate)
	{
		return Read<CrlDistributionPointCollection>(certificate, "2.5.29.31");
	}
}

internal static class CertificateAccessListExtensions
{
	public static AccessDescriptionCollection AccessDescriptions(this vvfjp certificate)
	{
		return AccessDescriptionCollection.Read(certificate);
	}

	public static CrlDistributionPointCollection CRLDistributionPoints(this vvfjp certificate)
	{
		return CrlDistributionPointCollection.Read(certificate);
	}
}
