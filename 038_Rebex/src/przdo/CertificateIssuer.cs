/*
 * Builds and signs certificates and revocation lists. The Issue overloads either sign with an
 * existing issuer certificate, taking issuer name and key id from it, or create a self-signed
 * certificate from a private key, where the subject doubles as issuer name. Both paths wrap the
 * signing key in an nkvkv and meet in CreateCertificate. That method reads the CertificateInfo,
 * validates it, fills a fresh ueepd through SetExtension so computed extensions replace
 * same-identifier ones, and encodes the result with qiytt into a new vvfjp. IssueRevocationList
 * checks the update window and hands off to CertificateRevocationList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using AsymmetricKeyAlgorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId;
using HashingAlgorithmId = Rebex.Security.Cryptography.HashingAlgorithmId;
using KeyAlgorithm = Rebex.Security.Certificates.KeyAlgorithm;
using SignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;
using KeyUses = Rebex.Security.Certificates.KeyUses;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;

namespace przdo
{
	public class CertificateIssuer
	{
		/// <summary>
		/// A publicKey whose esrhh is null is reported as InvalidOperationException rather than
		/// ArgumentNullException. All checks run before any signer is built.
		/// </summary>
		private static void CheckArguments(vvfjp issuer, ltojo publicKey, CertificateInfo info)
		{
			if (issuer == null)
			{
				throw new ArgumentNullException(bg.ck(9722));
			}
			if (publicKey == null)
			{
				throw new ArgumentNullException(bg.ck(9709));
			}
			if (info == null)
			{
				throw new ArgumentNullException(bg.ck(9627));
			}
			if (publicKey.esrhh == null)
			{
				throw new InvalidOperationException(bg.ck(9611));
			}
		}

		public static vvfjp Issue(vvfjp issuer, CertificateInfo info, ltojo publicKey)
		{
			CheckArguments(issuer, publicKey, info);
			// Resolving the hash first makes an unsupported choice fail before the signer exists;
			// a null result is passed through as is.
			SignatureHashAlgorithm? hashAlgorithm = info.GetSignatureHashAlgorithm();
			return IssueByCertificate(issuer, info, publicKey, hashAlgorithm);
		}

		private static vvfjp IssueByCertificate(vvfjp issuer, CertificateInfo info, ltojo publicKey, SignatureHashAlgorithm? hashAlgorithm)
		{
			nkvkv signer = new nkvkv(issuer, hashAlgorithm);
			DistinguishedName issuerName = issuer.yxket();
			byte[] authorityKeyId = issuer.ubwhb();
			// An empty key id from the issuer counts as none, so no authority key extension is
			// added later.
			if (authorityKeyId != null && authorityKeyId.Length == 0)
			{
				authorityKeyId = null;
			}
			return CreateCertificate(signer, publicKey, issuerName, info, authorityKeyId);
		}

		public static vvfjp Issue(CertificateInfo info, bbaen privateKey)
		{
			if (info == null)
			{
				throw new ArgumentNullException(bg.ck(9627));
			}
			if (privateKey == null)
			{
				throw new ArgumentNullException(bg.ck(29559));
			}
			SignatureHashAlgorithm? hashAlgorithm = info.GetSignatureHashAlgorithm();
			// The ltfaq holding the imported private key is disposed only after IssueSelfSigned
			// has returned the finished certificate.
			using (ltfaq key = new ltfaq())
			{
				key.jzegs(privateKey);
				return IssueSelfSigned(key, info, hashAlgorithm);
			}
		}

		private static vvfjp IssueSelfSigned(ltfaq key, CertificateInfo info, SignatureHashAlgorithm? hashAlgorithm)
		{
			nkvkv signer = new nkvkv(key, hashAlgorithm);
			ltojo publicKey = key.fkiib();
			// With the subject as issuer name, a null Subject fails CreateCertificate's issuerName
			// check with ArgumentNullException before its own subject check is reached.
			DistinguishedName issuerName = info.Subject;
			return CreateCertificate(signer, publicKey, issuerName, info, null);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This overload of Issue method has been deprecated. Use Issue(Certificate, CertificateInfo, PublicKeyInfo) overload instead.", false)]
		public static vvfjp Issue(vvfjp issuer, SignatureHashAlgorithm hashAlgorithm, ltojo publicKey, CertificateInfo info)
		{
			// The hash comes from the argument here, so info.HashAlgorithm is ignored by this
			// overload.
			CheckArguments(issuer, publicKey, info);
			return IssueByCertificate(issuer, info, publicKey, new SignatureHashAlgorithm?(hashAlgorithm));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This overload of Issue method has been deprecated. Use Issue(CertificateInfo, PrivateKeyInfo) overload instead.", false)]
		public static vvfjp Issue(KeyAlgorithm keyAlgorithm, int keySize, SignatureHashAlgorithm hashAlgorithm, CertificateInfo info, out bbaen privateKey)
		{
			if (info == null)
			{
				throw new ArgumentNullException(bg.ck(9627));
			}
			using (ltfaq key = new ltfaq())
			{
				// A new key pair is generated by algorithm; privateKey is read from it before the
				// self-signed certificate is built and signed with the same key.
				switch (keyAlgorithm)
				{
					case KeyAlgorithm.RSA:
						key.ntupq(AsymmetricKeyAlgorithmId.RSA, keySize);
						break;
					case KeyAlgorithm.DSA:
						key.ntupq(AsymmetricKeyAlgorithmId.DSA, keySize);
						break;
					case KeyAlgorithm.ECDsa:
					{
						string text;
						// For ECDsa the name string passed to dxdrp depends on the hash: SHA224
						// and SHA256 share one, SHA384 and SHA512 each have their own, and any
						// other hash throws.
						switch (hashAlgorithm)
						{
							case SignatureHashAlgorithm.SHA224:
								text = bg.ck(7297);
								break;
							case SignatureHashAlgorithm.SHA256:
								text = bg.ck(7297);
								break;
							case SignatureHashAlgorithm.SHA384:
								text = bg.ck(7349);
								break;
							case SignatureHashAlgorithm.SHA512:
								text = bg.ck(7334);
								break;
							default:
								throw new InvalidOperationException(bg.ck(8789));
						}
						key.dxdrp(AsymmetricKeyAlgorithmId.ECDsa, text, keySize);
						break;
					}
					case KeyAlgorithm.ED25519:
						// ED25519 is accepted only with SHA512; anything else throws before a key
						// is generated.
						if (hashAlgorithm != SignatureHashAlgorithm.SHA512)
						{
							throw new InvalidOperationException(bg.ck(8789));
						}
						key.dxdrp(AsymmetricKeyAlgorithmId.EdDsa, bg.ck(28978), keySize);
						break;
					default:
						throw khwxb.sirmd(bg.ck(8725), keyAlgorithm, bg.ck(8710));
				}
				privateKey = key.ntwam();
				return IssueSelfSigned(key, info, new SignatureHashAlgorithm?(hashAlgorithm));
			}
		}

		private static vvfjp CreateCertificate(nkvkv signer, ltojo publicKey, DistinguishedName issuerName, CertificateInfo info, byte[] authorityKeyId)
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bg.ck(9864));
			}
			if (publicKey == null)
			{
				throw new ArgumentNullException(bg.ck(9709));
			}
			if (issuerName == null)
			{
				throw new ArgumentNullException(bg.ck(31127));
			}
			if (info == null)
			{
				throw new ArgumentNullException(bg.ck(9627));
			}

			// keyId is the SHA-1 of publicKey.uhlsp() and is encoded through iwlcz into one of the
			// extensions added below.
			byte[] keyId = kudfu.avtsp(HashingAlgorithmId.SHA1, publicKey.uhlsp());
			byte[] serialNumber = info.GetSerialNumber();
			DistinguishedName subject = info.Subject;
			KeyUses usage = info.Usage;
			string[] extendedUsage = info.GetExtendedUsage();
			DateTime effectiveDate = info.EffectiveDate;
			DateTime expirationDate = info.ExpirationDate;
			// The caller's extensions are copied into a fresh ueepd, so adding or replacing
			// entries below never changes info.Extensions.
			ueepd extensions = new ueepd();
			using (IEnumerator<dllyv> enumerator = info.Extensions.ngktd())
			{
				while (enumerator.MoveNext())
				{
					dllyv item = enumerator.Current;
					extensions.Add(item);
				}
			}
			string mailAddress = info.MailAddress;
			string[] hostnames = info.GetAlternativeHostnames();
			KeyValuePair<dyuiq, byte[]>[] otherNames = info.GetOtherNames();
			// Empty policy and constraint collections are skipped entirely rather than encoded.
			byte[] policies = (info.Policies.Count > 0) ? qiytt.dznqq(info.Policies) : null;
			byte[] constraints = (info.Constraints.Count > 0) ? qiytt.dznqq(info.Constraints) : null;

			// Checks run after all values are read. The validity window must be strictly positive,
			// so equal effective and expiration times throw too.
			if (serialNumber == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(8765));
			}
			if (subject == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(8904));
			}
			if (expirationDate <= effectiveDate)
			{
				throw new dacgo(bg.ck(8941));
			}

			// Key usage is always added. The critical BasicConstraints extension is added only
			// when KeyCertSign is among the usages, and it carries PathLengthConstraint, whose
			// negative values make the BasicConstraints constructor throw.
			extensions.Add(dllyv.smcif(usage));
			if ((usage & KeyUses.KeyCertSign) != 0)
			{
				BasicConstraints basicConstraints = new BasicConstraints(true, info.PathLengthConstraint);
				SetExtension(extensions, new dllyv(new dyuiq(bg.ck(29072)), true, qiytt.dznqq(basicConstraints)));
			}
			// Each SetExtension call from here on replaces a copied caller extension with the same
			// identifier, so the values computed here win.
			SetExtension(extensions, new dllyv(new dyuiq(bg.ck(29174)), false, new iwlcz(keyId).nrozr()));

			if (extendedUsage != null && extendedUsage.Length != 0)
			{
				// The extension is critical only when some entry equals bg.ck(8885). Entries are
				// wrapped in gqlkt in the order given.
				bool critical = false;
				ddtfb usageList = new ddtfb();
				foreach (string oid in extendedUsage)
				{
					if (oid == bg.ck(8885))
					{
						critical = true;
					}
					usageList.Add(new gqlkt(oid));
				}
				SetExtension(extensions, new dllyv(new dyuiq(bg.ck(29060)), critical, qiytt.dznqq(usageList)));
			}

			ghion alternativeNames = new ghion();
			if (otherNames != null)
			{
				foreach (KeyValuePair<dyuiq, byte[]> pair in otherNames)
				{
					alternativeNames.kpdqs(pair.Key, new mklxp(pair.Value));
				}
			}
			if (mailAddress != null)
			{
				alternativeNames.uoexp(mailAddress, wdxqu.kqjpg);
			}
			if (hostnames != null)
			{
				foreach (string hostname in hostnames)
				{
					IPAddress address;
					if (!IPAddress.TryParse(hostname, out address))
					{
						address = null;
					}
					if (address != null)
					{
						alternativeNames.eqvaq(address);
					}
					else
					{
						alternativeNames.uoexp(hostname, wdxqu.wzgdv);
					}
				}
			}
			if (alternativeNames.Count > 0)
			{
				SetExtension(extensions, new dllyv(new dyuiq(bg.ck(29162)), false, qiytt.dznqq(alternativeNames)));
			}

			// Only certificates issued by another certificate with a non-empty key id get this
			// extension; self-signed ones pass null.
			if (authorityKeyId != null)
			{
				SetExtension(extensions, new dllyv(new dyuiq(bg.ck(29180)), false, qiytt.dznqq(new wsvbi(authorityKeyId))));
			}
			if (policies != null)
			{
				SetExtension(extensions, new dllyv(new dyuiq(bg.ck(28950)), false, policies));
			}
			if (constraints != null)
			{
				SetExtension(extensions, new dllyv(new dyuiq(bg.ck(28956)), false, constraints));
			}

			// kaxsl bundles the signer with every field, and the bytes the qiytt writer leaves in
			// the memory stream become the returned vvfjp.
			kaxsl certificateData = new kaxsl(signer, issuerName, serialNumber, subject, publicKey, extensions, effectiveDate, expirationDate);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				qiytt writer = new qiytt(memoryStream);
				writer.dkvkm();
				writer.gwvif(certificateData);
				writer.rntko();
				writer.gwniw();
				return new vvfjp(memoryStream.ToArray());
			}
		}

		public static CertificateRevocationList IssueRevocationList(vvfjp issuer, SignatureHashAlgorithm hashAlgorithm, RevocationListInfo info, IEnumerable revokedCertificates)
		{
			if (issuer == null)
			{
				throw new ArgumentNullException(bg.ck(9722));
			}
			if (info == null)
			{
				throw new ArgumentNullException(bg.ck(8875));
			}
			if (revokedCertificates == null)
			{
				throw new ArgumentNullException(bg.ck(9054));
			}
			// The hash comes from the argument, not from info. nextUpdate must be strictly after
			// thisUpdate; a default RevocationListInfo has a seven-day gap and passes.
			nkvkv signer = new nkvkv(issuer, new SignatureHashAlgorithm?(hashAlgorithm));
			DateTime thisUpdate = info.ThisUpdate;
			DateTime nextUpdate = info.NextUpdate;
			if (nextUpdate <= thisUpdate)
			{
				throw new dacgo(bg.ck(9074));
			}
			return new CertificateRevocationList(signer, issuer, thisUpdate, nextUpdate, revokedCertificates);
		}

		private static void SetExtension(ueepd extensions, dllyv extension)
		{
			// This is a linear search by sozax. The first match is replaced in place, keeping its
			// position, and later duplicates stay; with no match the extension is appended.
			for (int i = 0; i < extensions.Count; i++)
			{
				if (extensions[i].sozax == extension.sozax)
				{
					((uoenu<dllyv>)extensions)[i] = extension;
					return;
				}
			}
			extensions.Add(extension);
		}
	}
}
