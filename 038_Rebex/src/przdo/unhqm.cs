// Written from its callers (ovqij.iqnar, mshsv, lpfiv): the certificate finder a signer's identifier falls back on.
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace przdo
{
	internal static class unhqm
	{
		/// <summary>
		/// Looks the identified certificate up in the store handed in (the message's own certificates) only.
		/// </summary>
		internal static readonly ICertificateFinder uojco = new StoreFinder(false);

		private sealed class StoreFinder : ICertificateFinder
		{
			private readonly bool searchSystemStores;

			public StoreFinder(bool searchSystemStores)
			{
				this.searchSystemStores = searchSystemStores;
			}

			public CertificateChain Find(ovqij subjectIdentifier, nlulb additionalStore)
			{
				if (subjectIdentifier == null)
				{
					return null;
				}
				CertificateChain chain = additionalStore == null ? null : FindIn(additionalStore, subjectIdentifier, additionalStore);
				if (chain != null || !searchSystemStores)
				{
					return chain;
				}
				// Then the system stores, as tzguv.sjxpy.pdlwk does: own certificates, other people's, intermediate CAs.
				foreach (CertificateStoreName name in new[] { CertificateStoreName.My, CertificateStoreName.AddressBook, CertificateStoreName.CertificateAuthority })
				{
					if (nlulb.qibgj(name))
					{
						using (nlulb store = new nlulb(name))
						{
							chain = FindIn(store, subjectIdentifier, additionalStore);
							if (chain != null)
							{
								return chain;
							}
						}
					}
				}
				return null;
			}

			private static CertificateChain FindIn(nlulb searched, ovqij subjectIdentifier, nlulb additionalStore)
			{
				foreach (vvfjp certificate in searched)
				{
					bool found;
					switch (subjectIdentifier.rpuhe)
					{
					case SubjectIdentifierType.IssuerAndSerialNumber:
						found = subjectIdentifier.woxfz.Equals(certificate.nmoql()) && henaf.ydvld(henaf.khres(certificate.szodr()), henaf.khres(subjectIdentifier.inrsu));
						break;
					case SubjectIdentifierType.SubjectKeyIdentifier:
						found = henaf.ydvld(certificate.ubwhb(), subjectIdentifier.ofjdb);
						break;
					default:
						found = false;
						break;
					}
					if (found)
					{
						return CertificateChain.BuildFrom(certificate, additionalStore);
					}
				}
				return null;
			}
		}
	
		/// <summary>
		/// The finder a new message starts with (mshsv, jpfiv): the caller's store, then the system stores.
		/// </summary>
		internal static readonly ICertificateFinder nqcwq = new StoreFinder(true);
	}
}
