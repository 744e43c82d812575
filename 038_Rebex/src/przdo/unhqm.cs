// Written from its callers (ovqij.iqnar, mshsv, lpfiv): the certificate finder a signer's identifier falls back on.
using Rebex.Security.Cryptography.Pkcs;
using oclel = Rebex.Security.Certificates.CertificateChain;
using wtroi = Rebex.Security.Cryptography.Pkcs.SubjectIdentifierType;

namespace przdo
{
	internal static class unhqm
	{
		/// <summary>
		/// Looks the identified certificate up in the store handed in (the message's own certificates).
		/// </summary>
		internal static readonly ICertificateFinder uojco = new StoreFinder();

		private sealed class StoreFinder : ICertificateFinder
		{
			public oclel Find(ovqij subjectIdentifier, nlulb additionalStore)
			{
				if (subjectIdentifier == null || additionalStore == null)
				{
					return null;
				}
				foreach (vvfjp certificate in additionalStore)
				{
					bool found;
					switch (subjectIdentifier.rpuhe)
					{
					case wtroi.IssuerAndSerialNumber:
						found = subjectIdentifier.woxfz.Equals(certificate.nmoql()) && henaf.ydvld(henaf.khres(certificate.szodr()), henaf.khres(subjectIdentifier.inrsu));
						break;
					case wtroi.SubjectKeyIdentifier:
						found = henaf.ydvld(certificate.ubwhb(), subjectIdentifier.ofjdb);
						break;
					default:
						found = false;
						break;
					}
					if (found)
					{
						return oclel.BuildFrom(certificate, additionalStore);
					}
				}
				return null;
			}
		}
	
		/// <summary>
		/// The finder a new message starts with (mshsv, jpfiv): the same store look-up as uojco.
		/// </summary>
		internal static readonly ICertificateFinder nqcwq = uojco;
	}
}
