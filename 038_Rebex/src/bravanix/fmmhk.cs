/*
 * Models one CMS SignerInfo (RFC 5652 5.3) that can be built for signing, parsed from ASN.1,
 * verified and written back out. To sign, a public constructor picks the digest and signature
 * algorithms from the signer certificate. vkdvs then attaches the owning signed data, and gzxdd
 * builds and hashes the signed attributes and stores the signature. To parse, the parser calls
 * xiore for each child element and txieq once at the end, which fills signingTime,
 * encryptionKeyPreference and capabilities from the attributes. txsrq verifies against the content
 * digest that signedData computes, and nlbgj writes the structure back.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace bravanix
{
	// RFC 3852 5.3:
	//
	// signedAttributes       IMPLICIT SET SIZE (1..MAX) Attributes OPTIONAL,
	// unsignedAttributes [1] IMPLICIT SET SIZE (1..MAX) Attributes OPTIONAL
	public class fmmhk : bvreh
	{
		/// <summary>
		/// Tested with a bitwise AND against the certificate's blaoe() value in IsUsageValid; a
		/// result of zero rejects the certificate for zsdoe usage.
		/// </summary>
		private const int SigningKeyUsageMask = 192;

		/// <summary>
		/// Option bit that makes gzxdd skip the IsUsageValid check on the signer certificate.
		/// </summary>
		private const dbdso SkipUsageCheckOption = (dbdso)8;

		// version
		private dbmap version;

		// signerIdentifier CHOICE { subjectKeyIdentifier SubjectKeyIdentifier,
		//                           issuerAndSerialNumber IssuerAndSerialNumber }
		private teqqv signerIdentifier;

		/// <summary>
		/// Fixed at construction from signatureParameters.flpvr, or true when no parameters are
		/// given. gzxdd combines it with signedData.zfrhi to set flpvr on the signature algorithm.
		/// </summary>
		private readonly bool signatureFlag;

		private mampw digestAlgorithm;

		private vyxor digestAlgorithmId;

		/// <summary>
		/// Raw encoding of the signed attributes, either as parsed or as produced by gzxdd. When it
		/// is non-null, verification hashes these bytes instead of using the content digest
		/// directly.
		/// </summary>
		private nmhco signedAttributesData;

		private mampw signatureAlgorithm;

		/// <summary>
		/// Lazily filled cache for kjnwl, holding the qthny() result of signatureAlgorithm.
		/// </summary>
		private mampw signatureAlgorithmCopy;

		private oshoh signature;

		/// <summary>
		/// Lazily filled cache for zkogk: a copy of the signature bytes.
		/// </summary>
		private byte[] signatureValue;

		// SignedAttrs Attributes
		private auwoz signedAttributes;

		// UnsignedAttributes Attributes
		private auwoz unsignedAttributes;

		private awonk certificateChain;

		/// <summary>
		/// The value 1970-01-01 marks "unset". gzxdd replaces it with the current time, and
		/// AddSignedAttributes emits the attribute only for later values.
		/// </summary>
		private System.DateTime signingTime;

		private teqqv encryptionKeyPreference;

		private dtrze capabilities;

		public teqqv uovdz
		{
			get
			{
				return signerIdentifier;
			}
		}

		/// <summary>
		/// Builds the identifier object from digestAlgorithm.tfpfx on first use and returns that
		/// same instance afterwards.
		/// </summary>
		public vyxor mpkvz
		{
			get
			{
				if (digestAlgorithm == null)
					return null;
				if (digestAlgorithmId == null)
					digestAlgorithmId = new vyxor(digestAlgorithm.tfpfx);
				return digestAlgorithmId;
			}
		}

		public SignatureHashAlgorithm wcgar()
		{
			return digestAlgorithm.tcwfd();
		}

		internal bool cjzjc
		{
			get
			{
				return signature != null;
			}
		}

		internal bool slwnl(mampw algorithm)
		{
			if (digestAlgorithm == null)
				return false;
			return digestAlgorithm.tfpfx.xdyta == algorithm.tfpfx.xdyta;
		}

		/// <summary>
		/// Returns the same cached qthny() result on every call once a signature algorithm is set.
		/// </summary>
		public mampw kjnwl
		{
			get
			{
				if (signatureAlgorithm == null)
					return null;
				if (signatureAlgorithmCopy == null)
					signatureAlgorithmCopy = signatureAlgorithm.qthny();
				return signatureAlgorithmCopy;
			}
		}

		/// <summary>
		/// Returns null while unsigned. Once a signature exists, the first call clones its bytes
		/// and later calls return that same array, so changes a caller makes to it are seen by
		/// later callers.
		/// </summary>
		public byte[] zkogk
		{
			get
			{
				if (signature == null)
					return null;
				if (signatureValue == null)
					signatureValue = (byte[])signature.eyjun.Clone();
				return signatureValue;
			}
		}

		public auwoz otfst
		{
			get
			{
				return signedAttributes;
			}
		}

		public auwoz ejmlb
		{
			get
			{
				return unsignedAttributes;
			}
		}

		public mrswf fpzjb
		{
			get
			{
				// An empty chain is reported as null, the same as no chain.
				if (certificateChain == null || certificateChain.wwgcz == 0)
					return null;
				return certificateChain[0];
			}
		}

		public awonk tpdoj
		{
			get
			{
				if (certificateChain == null || certificateChain.wwgcz == 0)
					return null;
				return certificateChain;
			}
		}

		public System.DateTime jshso
		{
			get
			{
				return signingTime;
			}
			set
			{
				// Signing time is fixed once signed, because it is part of the hashed signed
				// attributes.
				if (signature != null) { throw new CryptographicException(az.bp(960)); }
				signingTime = value;
			}
		}

		public teqqv dbnjz
		{
			get
			{
				return encryptionKeyPreference;
			}
			set
			{
				if (signature != null) { throw new CryptographicException(az.bp(897)); }
				encryptionKeyPreference = value;
			}
		}

		public dtrze lozpc
		{
			get
			{
				return capabilities;
			}
		}

		internal int jegpx
		{
			get
			{
				return version.oczjc();
			}
		}

		private vbwad signedData;
		internal vbwad jykmf
		{
			get
			{
				return signedData;
			}
		}

		/// <summary>
		/// Attaches the owning signed data at most once; null is ignored and a second non-null
		/// value throws.
		/// </summary>
		internal void vkdvs(vbwad data)
		{
			if (data != null)
			{
				if (signedData != null) { throw new CryptographicException(az.bp(845)); }
				signedData = data;
			}
		}

		/// <summary>
		/// Keeps any previously found chain when the search returns null.
		/// </summary>
		internal void jgzwb(bvrvy certificateSource, fplkf searchOptions)
		{
			// Find signer certificate
			awonk result = signerIdentifier.vcfsh(certificateSource, searchOptions);
			if (result != null)
			{
				certificateChain = result;
			}
		}

		/// <summary>
		/// Adds the signer certificate, then, unless mode is qxepj, the rest of the chain, skipping
		/// certificates already in the collection. With plkei and a chain [leaf, intermediate,
		/// root] whose last entry has ltlce() equal to crahj(), only leaf and intermediate are
		/// added.
		/// </summary>
		internal void wlmdq(janwx certificates, kuyyd mode)
		{
			if (certificateChain == null || certificateChain.wwgcz < 1) { return; }
			if (!certificates.Contains(certificateChain[0]))
			{
				certificates.Add(certificateChain[0]);
			}
			if (mode == kuyyd.qxepj) { return; }
			for (int i = 1; i < certificateChain.wwgcz; i++)
			{
				mrswf currentCert = certificateChain[i];
				if ((mode == kuyyd.plkei) && (i == certificateChain.wwgcz - 1) && (currentCert.ltlce() == currentCert.crahj()))
				{
					// leave out self-signed root certificates
					break;
				}
				else if (!certificates.Contains(currentCert))
				{
					certificates.Add(currentCert);
				}
			}
		}

		/// <summary>
		/// Combines the digest and signature algorithms into one nkxfu, returning null when either
		/// is missing or the digest maps to no known hashing algorithm.
		/// </summary>
		public nkxfu dvclp()
		{
			if (digestAlgorithm == null) { return null; }
			if (signatureAlgorithm == null) { return null; }

			HashingAlgorithmId halg = digestAlgorithm.odwop(false);
			if (halg == HashingAlgorithmId.None) { return null; }

			nkxfu result = signatureAlgorithm.dpqjn(halg);
			if (result == null) { return null; }
			return result;
		}

		/// <summary>
		/// wyyeu and qbupq accept any certificate. zsdoe needs a key-usage bit in the mask, and if
		/// the certificate lists extended key usages, fqvoz.hkoqs must find one of the two listed
		/// values. Any other usage value throws.
		/// </summary>
		private bool IsUsageValid(mrswf certificate, askqv usage)
		{
			switch (usage)
			{
				case askqv.wyyeu:
					return true;
				case askqv.qbupq:
					return true;
				case askqv.zsdoe:
					if (((int)certificate.blaoe() & SigningKeyUsageMask) == 0)
					{
						return false;
					}
					string[] extKeyUsage = certificate.lhuds();
					if (extKeyUsage != null)
					{
						return fqvoz.hkoqs<string>(extKeyUsage, new string[] { az.bp(5128), az.bp(22355) }) >= 0;
					}
					return true;
				default:
					throw new System.InvalidOperationException(az.bp(5418));
			}
		}

		public xqtgg qpkgs()
		{
			return txsrq(false, cpyyz.sckdp, gxsun.tjnib, askqv.qbupq);
		}


		public xqtgg oinqa(bool signatureOnly, cpyyz options)
		{
			return txsrq(signatureOnly, options, gxsun.tjnib, askqv.qbupq);
		}

		public xqtgg khvmt(bool signatureOnly, cpyyz options, gxsun chainMode)
		{
			return txsrq(signatureOnly, options, chainMode, askqv.qbupq);
		}

		/// <summary>
		/// Checks run in a fixed order and most failures return at once with a single status in the
		/// result. The order is: content digest, then signed-attribute consistency, then chain
		/// presence, then algorithm support, then the cryptographic signature. Usage and chain
		/// validation run last and are skipped when signatureOnly is true.
		/// </summary>
		internal xqtgg txsrq(bool signatureOnly, cpyyz options, gxsun chainMode, askqv usage)
		{
			xqtgg result = new xqtgg();

			// RFC 5652 5.5
			byte[] lastDigest = signedData.zmqlw(digestAlgorithm);
			if (lastDigest == null)
			{
				result.xsjqi(esnsx.goueu);
				return result;
			}

			if (signedAttributesData != null)
			{
				vyxor contentType = ReadContentType();
				// A content-type mismatch is recorded but checking continues; a message-digest
				// mismatch ends verification.
				if (signedData.hdifg.xdyta != contentType.xdyta)
				{
					result.xsjqi(esnsx.goueu);
				}
				byte[] digest = ReadMessageDigest();
				if (!dbmap.yspdn(lastDigest, digest))
				{
					result.xsjqi(esnsx.aqioi);
					return result; //don't continue
				}
			}

			if (certificateChain == null || certificateChain.wwgcz == 0)
			{
				result.xsjqi(esnsx.bbpzy);
				return result;
			}

			// RFC 5652 5.6, RFC 3370 2.2
			HashingAlgorithmId halg = digestAlgorithm.odwop(false);
			if (halg == HashingAlgorithmId.None || !uwcvi.lgjos(halg))
			{
				result.xsjqi(esnsx.xoxzz);
				return result;
			}

			nkxfu sigAlgorithm = signatureAlgorithm.dpqjn(halg);
			if (sigAlgorithm == null)
			{
				result.xsjqi(esnsx.hmwqy);
				return result;
			}

			byte[] digestToVerify;
			// With signed attributes, the signature covers the hash of their encoding, whose
			// message-digest attribute was compared above; without them it covers the content
			// digest itself.
			if (signedAttributesData != null)
			{
				digestToVerify = uwcvi.jzcot(halg, signedAttributesData.hplue);
			}
			else
			{
				digestToVerify = lastDigest;
			}

			if (!certificateChain.luxvm(digestToVerify, signature.eyjun, sigAlgorithm))
			{
				result.xsjqi(esnsx.aqioi);
				return result;
			}

			if (signatureOnly)
			{
				return result;
			}

			// check signing certificate usage
			if ((options & cpyyz.ayika) == 0 && (! IsUsageValid(certificateChain[0], usage)))
			{
				result.xsjqi(esnsx.xyepr);
			}

			// other certificates
			iwgep chainResult = certificateChain.uoabx(null, options, chainMode);
			result.dxair(chainResult);

			return result;
		}

		public void xrczu()
		{
			gzxdd((dbdso)0L, askqv.qbupq);
		}


		public void nwyxp(dbdso options)
		{
			gzxdd(options, askqv.qbupq);
		}

		/// <summary>
		/// Signs in place and can run only once, after vkdvs has attached the signed data. The
		/// signer certificate at certificateChain[0] produces the signature bytes.
		/// </summary>
		internal void gzxdd(dbdso options, askqv usage)
		{
			if (signature != null) { throw new CryptographicException(az.bp(773)); }
			if (signedData == null) { throw new CryptographicException(az.bp(745)); }
			if ((options & SkipUsageCheckOption) == 0 && !IsUsageValid(certificateChain[0], usage)) { throw new CryptographicException(az.bp(702)); }
			// RFC 5652 5.6, RFC 3370 2.2
			HashingAlgorithmId halg = digestAlgorithm.odwop(false);
			if (halg == HashingAlgorithmId.None) { throw new CryptographicException(az.bp(635)); }
			if (!uwcvi.lgjos(halg)) { throw new CryptographicException(az.bp(635)); }
			byte[] lastDigest = signedData.zmqlw(digestAlgorithm);
			if (lastDigest == null) { throw new CryptographicException(az.bp(635)); }

			if (signingTime <= new System.DateTime(1970, 1, 1))
			{
				signingTime = System.DateTime.Now;
			}
			// The identifier compared here is the one the constructor assigns for the ysjrl
			// padding case. Any other signature algorithm must belong to an RSA or DSA key.
			if (signatureAlgorithm.tfpfx.xdyta != az.bp(8553))
			{
				switch (signatureAlgorithm.yewcf())
				{
					case KeyAlgorithm.RSA:
					case KeyAlgorithm.DSA:
						break;
					default:
						throw new CryptographicException(cofvw.xflkv(az.bp(587), new object[] { signatureAlgorithm.tfpfx.xdyta }));
				}
			}
			nkxfu sigAlgorithm = signatureAlgorithm.dpqjn(halg);
			if (sigAlgorithm == null) { throw new CryptographicException(az.bp(13990)); }

			// SignerInfo signedAttrs
			capabilities.rfqio();
			byte[] signedDigest;
			// Unless dbdso.faszu is set, signed attributes are rebuilt: the old content-type and
			// message-digest attributes are removed and fresh ones added from signedData's content
			// type and the content digest. The set is then normalized, encoded, kept in
			// signedAttributesData and hashed. With faszu the content digest is signed directly.
			if ((options & dbdso.faszu) == 0)
			{
				signedAttributes.amock(az.bp(514));
				signedAttributes.amock(az.bp(505));
				// This attribute holds the value that ReadContentType later compares with
				// signedData.hdifg during verification.
				signedAttributes.Add(new snlea(new vyxor(az.bp(514)), new byte[][] { new fdflw(signedData.mfjwr.tzwjj).bhuxv() }));
				// This attribute holds the content digest that ReadMessageDigest returns and txsrq
				// compares.
				signedAttributes.Add(new snlea(new vyxor(az.bp(505)), new byte[][] { new oshoh(lastDigest).bhuxv() }));
				AddSignedAttributes(options);
				signedAttributes.rfqio();
				byte[] tmpDigestT = lbcjj.boajd(signedAttributes);
				signedAttributesData = new nmhco(tmpDigestT);
				signedDigest = uwcvi.jzcot(halg, tmpDigestT);
			}
			else
			{
				signedDigest = lastDigest;
			}

			sigAlgorithm.flpvr = (signatureFlag && signedData.zfrhi);

			byte[] tmpSigD = certificateChain[0].caejz(signedDigest, sigAlgorithm);
			signature = new oshoh(tmpSigD, false);
		}

		/// <summary>
		/// Removes the four optional attributes first, so that repeated calls, from gzxdd and from
		/// nlbgj, do not add duplicates. Each is re-added only if it applies: signing time if set,
		/// capabilities if any exist and dbdso.ooqpy is off, and encryption key preference if set.
		/// </summary>
		private void AddSignedAttributes(dbdso options)
		{
			signedAttributes.amock(az.bp(492));
			signedAttributes.amock(az.bp(451));
			signedAttributes.amock(az.bp(441));
			signedAttributes.amock(az.bp(402));

			if (signingTime > new System.DateTime(1970, 1, 1))
			{
				signedAttributes.Add(new snlea(new vyxor(az.bp(492)), new byte[][] { new mtmui(signingTime).bhuxv() }));
			}

			if (capabilities.Count > 0 && (options & dbdso.ooqpy) == 0)
			{
				signedAttributes.Add(new snlea(new vyxor(az.bp(451)), new byte[][] { lbcjj.boajd(capabilities) }));
			}

			if (encryptionKeyPreference == null)
			{
				return;
			}

			// The attribute under this identifier is written only for the frruh identifier type,
			// and can be suppressed by dbdso.wdcgr. ReadEncryptionKeyPreference parses it back as
			// an lpwrz.
			if ((options & dbdso.wdcgr) == 0 && encryptionKeyPreference.zzuzf == mytkn.frruh)
			{
				signedAttributes.Add(new snlea(new vyxor(az.bp(402)), new byte[][] { lbcjj.boajd(encryptionKeyPreference.fylje()) }));
			}
			// The ujomb() form is written independently of the check above, under its own
			// attribute identifier.
			hqojn preference = encryptionKeyPreference.ujomb();
			if (preference != null)
			{
				signedAttributes.Add(new snlea(new vyxor(az.bp(441)), new byte[][] { lbcjj.boajd(preference.yxoyu()) }));
			}
		}

		// RFC 5652 5.4, p9
		private auwoz ParseSignedAttributes(bool normalize)
		{
			auwoz result = new auwoz();
			if (signedAttributesData != null)
			{
				byte[] dataTagged = signedAttributesData.hplue;
				// The parsed bytes start with the implicit [0] tag. Replacing it with 49 (0x31,
				// the SET OF tag) gives the encoding RFC 5652 5.4 requires for the
				// signed-attributes digest.
				dataTagged[0] = 49;
				clwoi.wspez(result, dataTagged);
			}
			if (normalize)
			{
				result.rfqio();
			}
			return result;
		}

		private System.DateTime ReadSigningTime()
		{
			snlea tmp = this.signedAttributes[az.bp(492)];
			if (tmp != null && tmp.wvxvg.Count > 0)
			{
				return mtmui.jawgj(tmp.yivtk).bagic();
			}

			// The "unset" sentinel, matching the constructor's default.
			return new System.DateTime(1970, 1, 1);
		}

		private teqqv ReadEncryptionKeyPreference()
		{
			snlea tmp = this.signedAttributes[az.bp(441)];
			if (tmp != null && tmp.wvxvg.Count > 0)
			{
				byte[] data = tmp.yivtk;
				// Only a context-tagged first byte (high bit set) is accepted; otherwise the
				// preference is treated as absent.
				if (data.Length == 0 || (data[0] & 128) == 0)
				{
					return null;
				}
				// The low five bits of the first byte pick the tag, added to 65536 in the same
				// numbering xiore uses for context-tagged fields.
				hqojn preference = new hqojn(65536 + (data[0] & 31));
				clwoi.wspez(preference.yxoyu(), tmp.yivtk);
				return preference.jelye();
			}

			// Falls back to the second preference attribute, decoded as an lpwrz, when the first
			// is absent.
			tmp = this.signedAttributes[az.bp(402)];
			if (tmp != null && tmp.wvxvg.Count > 0)
			{
				lpwrz issuerAndSerial = new lpwrz();
				clwoi.wspez(issuerAndSerial, tmp.yivtk);
				return new teqqv(issuerAndSerial);
			}
			return null;
		}

		private dtrze ReadCapabilities(bool normalize)
		{
			dtrze result;
			snlea tmp = this.signedAttributes[az.bp(451)];
			// An absent or empty attribute yields an empty capability set rather than null.
			if (tmp == null || tmp.wvxvg.Count == 0)
			{
				result = new dtrze();
			}
			else
			{
				result = new dtrze();
				clwoi.wspez(result, tmp.yivtk);
			}
			if (normalize)
			{
				result.rfqio();
			}
			return result;
		}

		private vyxor ReadContentType()
		{
			snlea tmp = this.signedAttributes[az.bp(514)];
			if (tmp != null && tmp.wvxvg.Count > 0)
			{
				return fdflw.skgse(tmp.yivtk).lwgey;
			}
			return null;
		}

		private byte[] ReadMessageDigest()
		{
			snlea tmp = this.signedAttributes[az.bp(505)];
			if (tmp != null && tmp.wvxvg.Count > 0)
			{
				return oshoh.ofkth(tmp.yivtk).eyjun;
			}
			return null;
		}

		/// <summary>
		/// Checks the tag class and constructed flag of the SignerInfo element itself through
		/// clwoi.uyhkt.
		/// </summary>
		void bvreh.zqbsr(xbons tagClass, bool constructed, int tag)
		{
			clwoi.uyhkt(xbons.hrmkd, tagClass, constructed);
		}

		/// <summary>
		/// Returns the object that decodes each child element. Tag numbers below 65536 count the
		/// untagged elements, and 65536 plus n marks context tag [n]. Version 1 has the identifier
		/// as untagged element 1. Version 3 has it as the first [0] element, so a later [0] is read
		/// as signed attributes. Version must be parsed first, and any version other than 1 or 3
		/// throws.
		/// </summary>
		bvreh bvreh.xiore(xbons tagClass, bool constructed, int tag)
		{
			if (tag == 0)
			{
				version = new dbmap();
				return version;
			}

			int versionNumber = 0;
			if (version != null)
			{
				versionNumber = version.oczjc();
			}

			// With no version element parsed, versionNumber stays 0 and the final branch throws.
			if (versionNumber == 1)
			{
				if (tag == 1)
				{
					signerIdentifier = new teqqv(mytkn.frruh);
					return signerIdentifier.fylje();
				}
				if (tag == 2)
				{
					digestAlgorithm = new mampw();
					return digestAlgorithm;
				}
				if (tag == 65536)
				{
					signedAttributesData = new nmhco();
					return signedAttributesData;
				}
				if (tag == 3)
				{
					signatureAlgorithm = new mampw();
					return signatureAlgorithm;
				}
				if (tag == 4)
				{
					signature = new oshoh();
					return signature;
				}
				if (tag == 65537)
				{
					// Unsigned attributes are decoded straight into the collection created by the
					// constructor.
					return new taszg(unsignedAttributes, 1, xbons.mvdft);
				}
				return null;
			} else if (versionNumber == 3)
			{
				if (tag == 1)
				{
					digestAlgorithm = new mampw();
					return digestAlgorithm;
				}
				if (tag == 2)
				{
					signatureAlgorithm = new mampw();
					return signatureAlgorithm;
				}
				if (tag == 3)
				{
					signature = new oshoh();
					return signature;
				}
				if (tag == 65536)
				{
					if (signerIdentifier == null)
					{
						signerIdentifier = new teqqv(mytkn.eblcm);
						return signerIdentifier.fylje();
					}
					signedAttributesData = new nmhco();
					return signedAttributesData;
				}
				if (tag == 65537)
				{
					return new taszg(unsignedAttributes, 1, xbons.mvdft);
				}
				return null;
			} else
			{
				throw new CryptographicException(az.bp(393));
			}
		}

		/// <summary>
		/// All fields arrive as child elements, so this content callback has nothing to store.
		/// </summary>
		void bvreh.eiwld(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Runs after all elements are parsed; the four required fields must be present. An empty
		/// signature is taken as an unsigned placeholder, the form nlbgj writes: signature becomes
		/// null and the raw attribute bytes are dropped, so gzxdd can later rebuild and sign them.
		/// </summary>
		void bvreh.txieq()
		{
			if (signerIdentifier == null) { throw new CryptographicException(az.bp(342)); }
			if (digestAlgorithm == null) { throw new CryptographicException(az.bp(310)); }
			if (signatureAlgorithm == null) { throw new CryptographicException(az.bp(256)); }
			if (signature == null) { throw new CryptographicException(az.bp(239)); }
			bool signedAttributesPresent;
			if (signature.eyjun.Length == 0)
			{
				signature = null;
				signedAttributesPresent = false;
			}
			else
			{
				signedAttributesPresent = true;
			}
			// Attributes are normalized only for a real signature, and they must be parsed before
			// the three Read methods below, which look them up in signedAttributes.
			signedAttributes = ParseSignedAttributes(signedAttributesPresent);
			if (!signedAttributesPresent)
			{
				signedAttributesData = null;
			}

			signingTime = ReadSigningTime();
			encryptionKeyPreference = ReadEncryptionKeyPreference();
			capabilities = ReadCapabilities(signedAttributesPresent);
		}

		/// <summary>
		/// Before signing, signed attributes are written from the in-memory collection after
		/// refreshing optional attributes, and an empty signature stands in. After signing or
		/// parsing, the stored raw attribute bytes are written unchanged, so the signed encoding is
		/// kept byte for byte.
		/// </summary>
		void bvreh.nlbgj(lbcjj writer)
		{
			writer.nivxg();
			System.Collections.ArrayList items = new System.Collections.ArrayList();
			items.Add(version);
			items.Add(signerIdentifier.fylje());
			items.Add(digestAlgorithm);
			if (signature != null)
			{
				if (signedAttributesData != null)
				{
					items.Add(new taszg(signedAttributesData, 0, xbons.mvdft));
				}
			}
			else
			{
				AddSignedAttributes((dbdso)0);
				items.Add(new taszg(signedAttributes, 0, xbons.mvdft));
			}
			items.Add(signatureAlgorithm);
			if (signature != null)
			{
				items.Add(signature);
			}
			else
			{
				items.Add(new oshoh(new byte[0]));
			}
			// The unsigned attributes element is left out when empty, as the SET SIZE (1..MAX)
			// rule requires.
			if (unsignedAttributes.Count > 0)
			{
				items.Add(new taszg(unsignedAttributes, 1, xbons.mvdft));
			}
			writer.evezu((bvreh[])items.ToArray(typeof(bvreh)));
			writer.khhwj();
		}

		/// <summary>
		/// Used by the parser and by frcxe; fields other than unsignedAttributes are filled
		/// afterwards.
		/// </summary>
		internal fmmhk()
		{
			unsignedAttributes = new auwoz();
		}

		/// <summary>
		/// Defaults to the frruh identifier type and SHA-1.
		/// </summary>
		public fmmhk(mrswf signerCertificate)
			: this(signerCertificate, mytkn.frruh, SignatureHashAlgorithm.SHA1)
		{
		}

		public fmmhk(mrswf signerCertificate, mytkn signerIdentifierType)
			: this(signerCertificate, signerIdentifierType, SignatureHashAlgorithm.SHA1)
		{
		}

		public fmmhk(mrswf signerCertificate, mytkn signerIdentifierType, SignatureHashAlgorithm digestAlgorithm)
			: this(signerCertificate, nkxfu.ukzkj(digestAlgorithm, az.bp(176)), signerIdentifierType)
		{
		}

		/// <summary>
		/// Defaults to the eblcm identifier type.
		/// </summary>
		public fmmhk(mrswf signerCertificate, nkxfu signatureParameters)
			: this(signerCertificate, signatureParameters, mytkn.eblcm)
		{
		}

		public fmmhk(mrswf signerCertificate, nkxfu signatureParameters, mytkn signerIdentifierType)
		{
			if (signerCertificate == null)
			{
				throw new System.ArgumentNullException(az.bp(160));
			}

			AsymmetricKeyAlgorithmId keyAlgorithm = tmbzo.pdayc(signerCertificate.jmcyx);
			int keySize = signerCertificate.hchnl();
			SignatureFormat format;
			HashingAlgorithmId hashAlgorithm;
			dbddm padding;
			// Resolves the signature format, hash and padding from the parameters together with
			// the certificate's key algorithm and size.
			nkxfu.yqkyc(signatureParameters, keyAlgorithm, keySize, out format, out hashAlgorithm, out padding);
			woqxn paddingScheme = padding.cjver;

			switch (format)
			{
				// Both the zero format value and Pkcs are accepted.
				case 0:
				case SignatureFormat.Pkcs:
					break;
				default:
					throw new CryptographicException(az.bp(146));
			}

			this.digestAlgorithm = mampw.uepzw(hashAlgorithm);
			if (this.digestAlgorithm == null)
			{
				throw new CryptographicException(az.bp(124));
			}
			switch (signerCertificate.jmcyx)
			{
				case KeyAlgorithm.RSA:
					switch (paddingScheme)
					{
						// For hxofa padding, the hash picks the signature algorithm identifier;
						// SHA-1, MD4 and MD5 share one.
						case woqxn.hxofa:
							switch (hashAlgorithm)
							{
								case HashingAlgorithmId.SHA1:
								case HashingAlgorithmId.MD4:
								case HashingAlgorithmId.MD5:
									signatureAlgorithm = new mampw(new vyxor(az.bp(16337)), new uzjon().bhuxv());
									break;
								case HashingAlgorithmId.SHA224:
									signatureAlgorithm = new mampw(new vyxor(az.bp(16315)), new uzjon().bhuxv());
									break;
								case HashingAlgorithmId.SHA256:
									signatureAlgorithm = new mampw(new vyxor(az.bp(16273)), new uzjon().bhuxv());
									break;
								case HashingAlgorithmId.SHA384:
									signatureAlgorithm = new mampw(new vyxor(az.bp(16263)), new uzjon().bhuxv());
									break;
								case HashingAlgorithmId.SHA512:
									signatureAlgorithm = new mampw(new vyxor(az.bp(16253)), new uzjon().bhuxv());
									break;
								default:
									throw new CryptographicException(az.bp(90));
							}
							break;
						// For ysjrl padding, the padding settings are encoded into the algorithm
						// parameters.
						case woqxn.ysjrl:
							soksh pssParameters = new soksh(padding);
							signatureAlgorithm = new mampw((vyxor)az.bp(8553), lbcjj.boajd(pssParameters));
							break;
						default:
							throw new CryptographicException(az.bp(32));
					}
					break;
				// DSA signing is accepted only with SHA-1 and dyxyb padding.
				case KeyAlgorithm.DSA:
					if (hashAlgorithm != HashingAlgorithmId.SHA1)
					{
						throw new CryptographicException(az.bp(4));
					}
					if (paddingScheme != woqxn.dyxyb)
					{
						throw new CryptographicException(az.bp(65514));
					}
					signatureAlgorithm = new mampw(new vyxor(az.bp(16197)));
					break;
				default:
					throw new CryptographicException(az.bp(2425));
			}
			if (!signerCertificate.jodts())
			{
				// RFC5652 5.4
				throw new CryptographicException(az.bp(65486));
			}

			int tmpVersion;
			// Version 1 goes with frruh and version 3 with eblcm, the pairing xiore relies on when
			// parsing. The default label is listed first, but it applies only to other values.
			switch (signerIdentifierType)
			{
				default:
					throw new System.ArgumentException(az.bp(2490), az.bp(65417));
				case mytkn.frruh:
					tmpVersion = 1;
					break;
				case mytkn.eblcm:
					tmpVersion = 3;
					break;
			}

			version = new dbmap(tmpVersion);
			signerIdentifier = new teqqv(signerCertificate, signerIdentifierType);

			// Chain is built from the signer certificate; index 0 is the certificate that gzxdd
			// signs with.
			certificateChain = ovbzz.aebgd().qkuzj(signerCertificate);

			signatureFlag = signatureParameters?.flpvr ?? true;
			signedAttributes = new auwoz();
			unsignedAttributes = new auwoz();

			signingTime = new System.DateTime(1970, 1, 1);
			encryptionKeyPreference = null;

			// Starts with eight capability entries; gzxdd normalizes them before encoding.
			capabilities = new dtrze ();
			capabilities.Add(new ditby(new vyxor(az.bp(16058))));
			capabilities.Add(new ditby(new vyxor(az.bp(16117))));
			capabilities.Add(new ditby(new vyxor(az.bp(16106))));
			capabilities.Add(new ditby(new vyxor(az.bp(16066))));
			capabilities.Add(new ditby(new vyxor(az.bp(16783))));
			capabilities.Add(new ditby(new vyxor(az.bp(16716))));
			capabilities.Add(new ditby(new vyxor(az.bp(16671))));
			capabilities.Add(new ditby(new vyxor(az.bp(16613))));
		}

		/// <summary>
		/// Makes a copy of this signer bound to another signed-data object, setting it directly
		/// without the once-only check in vkdvs. Algorithms, signature and chain are shared. When
		/// signed attributes are encoded, the attribute objects are shared as well; otherwise new
		/// collections are filled with ivyre() and nfdvl() results, so adding to one signer's
		/// collections leaves the other's unchanged.
		/// </summary>
		internal fmmhk frcxe(vbwad data)
		{
			fmmhk result = new fmmhk();
			result.version = version;
			result.signerIdentifier = signerIdentifier;
			result.digestAlgorithm = digestAlgorithm;
			result.signatureAlgorithm = signatureAlgorithm;
			result.signature = signature;
			if (signedAttributesData != null)
			{
				result.signedAttributesData = signedAttributesData;
				result.signedAttributes = signedAttributes;
				result.signingTime = signingTime;
				result.encryptionKeyPreference = encryptionKeyPreference;
				result.capabilities = capabilities;
			}
			else
			{
				result.signedAttributes = new auwoz();
				System.Collections.Generic.IEnumerator<snlea> signedEnumerator = signedAttributes.fcklu();
				try
				{
					while (signedEnumerator.MoveNext())
					{
						snlea attribute = signedEnumerator.Current;
						result.signedAttributes.Add(attribute.ivyre());
					}
				}
				finally
				{
					if (signedEnumerator != null)
					{
						signedEnumerator.Dispose();
					}
				}
				result.signingTime = signingTime;
				result.encryptionKeyPreference = encryptionKeyPreference;
				result.capabilities = new dtrze();
				using (System.Collections.Generic.IEnumerator<ditby> capabilityEnumerator = capabilities.fcklu())
				{
					while (capabilityEnumerator.MoveNext())
					{
						ditby capability = capabilityEnumerator.Current;
						result.capabilities.Add(capability.nfdvl());
					}
				}
			}
			// Unsigned attributes always get a fresh collection, since they can change after
			// signing.
			System.Collections.Generic.IEnumerator<snlea> unsignedEnumerator = unsignedAttributes.fcklu();
			try
			{
				while (unsignedEnumerator.MoveNext())
				{
					snlea attribute = unsignedEnumerator.Current;
					result.unsignedAttributes.Add(attribute.ivyre());
				}
			}
			finally
			{
				if (unsignedEnumerator != null)
				{
					unsignedEnumerator.Dispose();
				}
			}
			result.certificateChain = certificateChain;
			result.signedData = data;
			return result;
		}

	}
}
