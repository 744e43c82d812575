/*
 * Represents one CMS signer, both when creating a signature and when checking a parsed one. A
 * signer is built from a certificate, or filled in by the ASN.1 reader through oonkr and finished
 * in wdngv. It must be attached once to its qlvnd container through cxfgv, because signing (xeehf)
 * and verification (szdtw) both ask that container for the content digest. Signing builds the
 * signed attribute set, hashes its encoding and signs it with the leaf certificate. Verification
 * checks the stored content type and message digest against that content digest, then the
 * signature and, unless postponed, the certificate chain. unahx writes the fields back out in the
 * order the reader expects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace jopgh
{
	/// <include file='doc.xml' path='doc/class[@name="SignedDataCreator"]/*' />
	public class hefdm: bwdjd
	{
		/// <summary>
		/// Version number read or written first; it selects which parse layout oonkr uses (1 or 3).
		/// </summary>
		private aypam version;

		private ythoc signerIdentifier;

		private gavjo digestAlgorithm;
		private readonly bool signatureOption;

		private eefkb digestAlgorithmOid;
		/// <summary>
		/// Raw encoded signed attributes; when non-null, the signature covers their hash rather
		/// than the content digest directly.
		/// </summary>
		private syimp signedAttributesData;
		private fzvvi attributes;
		private System.DateTime signingTime;
		private ythoc keyIdentifier;
		private axxgk capabilities;
		private gavjo signatureAlgorithm;
		private gavjo signatureAlgorithmCopy;
		private wohpk signature;

		private fzvvi unsignedAttributes;

		private zbpkj certificateChain;

		private qlvnd signedData;
		/// <summary>
		/// Cached clone of the signature bytes handed out by idepg.
		/// </summary>
		private byte[] signatureCopy;

		public ythoc umezu
		{
			get { return signerIdentifier; }
		}

		public eefkb zkxob
		{
			get
			{
				if (digestAlgorithm == null)
					return null;

				if (digestAlgorithmOid == null)
				{
					// Created on first access and cached, so later calls return the same instance.
					digestAlgorithmOid = new eefkb(digestAlgorithm.dszml);
				}
				return digestAlgorithmOid;
			}
		}

		public SignatureHashAlgorithm fvfjz()
		{
			return digestAlgorithm.ygzlv();
		}

		internal bool dkulr
		{
			get { return signature != null; }
		}

		internal bool wjmxk(gavjo algorithm)
		{
			if (digestAlgorithm == null) return false;
			// Algorithms match when their OID strings are equal; an unset digest algorithm never
			// matches.
			return (digestAlgorithm.dszml.xbmkx == algorithm.dszml.xbmkx);
		}

		/// <include file='doc.xml' path='doc/property[@name="DigestEncryptionAlgorithmIdentifier"]/*' />
		public gavjo kooqo
		{
			get
			{
				if (signatureAlgorithm == null)
					return null;

				if (signatureAlgorithmCopy == null)
				{
					// Made once through vpakl and cached; later reads return that same cached
					// value.
					signatureAlgorithmCopy = signatureAlgorithm.vpakl();
				}
				return signatureAlgorithmCopy;
			}
		}

		/// <include file='doc.xml' path='doc/property[@name="EncryptedDigest"]/*' />
		public byte[] idepg
		{
			get
			{
				if (signature == null)
					return null;

				// Cloned once and cached, so repeated calls return the same array and a caller
				// changing it affects later callers.
				if (signatureCopy == null)
				{
					signatureCopy = (byte[])signature.rxfaw.Clone();
				}
				return signatureCopy;
			}
		}

		/// <include file="doc.xml" path="doc/property[@name=&quot;Attributes&quot;]/*" />
		public fzvvi czerz
		{
			get { return attributes; }
		}

		/// <include file="doc.xml" path="doc/property[@name=&quot;UnsignedAttributes&quot;]/*" />
		public fzvvi ewhnh
		{
			get { return unsignedAttributes; }
		}

		internal int pyvxl
		{
			get { return version.gphcy(); }
		}

		/// <include file="doc.xml" path="doc/property[@name=&quot;Certificate&quot;]/*" />
		public tmzak kzroa
		{
			get
			{
				if (certificateChain == null) return null;
				// An empty chain is reported as null, the same as no chain.
				if (certificateChain.lhkdq == 0) return null;
				return certificateChain[0];
			}
		}

		/// <include file="doc.xml" path="doc/property[@name=&quot;CertificateChain&quot;]/*" />
		public zbpkj kpcsj
		{
			get
			{
				if (certificateChain == null) return null;
				if (certificateChain.lhkdq == 0) return null;
				return certificateChain;
			}
		}
		/// <include file="doc.xml" path="doc/property[@name=&quot;SigningTime&quot;]/*" />
		public System.DateTime ijpbj
		{
			get { return signingTime; }
			set
			{
				// must be set before signing
				if (signature != null)
				{
					// The signing time is covered by the signature, so it cannot change once a
					// signature exists.
					throw new CryptographicException(ay.bs(3740));
				}
				signingTime = value;
			}
		}

		/// <include file="doc.xml" path="doc/property[@name=&quot;SubjectKeyIdentifier&quot;]/*" />
		public ythoc vmble
		{
			get { return keyIdentifier; }
			set
			{
				// must be set before signing
				if (signature != null)
				{
					// The key identifier goes into the signed attributes, so it is fixed once
					// signed.
					throw new CryptographicException(ay.bs(3803));
				}
				keyIdentifier = value;
			}
		}

		/// <include file="doc.xml" path="doc/property[@name=&quot;AuthenticatedAttributes&quot;]/*" />
		public axxgk pdhzx
		{
			get { return capabilities; }
		}

		internal qlvnd adcyj
		{
			get { return signedData; }
		}

		internal void cxfgv(qlvnd owner)
		{
			// A null owner is ignored; a second non-null owner throws, so a signer belongs to only
			// one container.
			if (owner != null)
			{
				if (signedData != null)
				{
					throw new CryptographicException(ay.bs(263));
				}
				signedData = owner;
			}
		}

		internal void fsmre(xckfj certificateSource, sptji searchOptions)
		{
			zbpkj chain = signerIdentifier.jjjhk(certificateSource, searchOptions);
			// When the identifier cannot be resolved, any chain already held is kept.
			if (chain != null)
			{
				certificateChain = chain;
			}
		}

		internal void dqunf(dmgqm certificates, xlfuw mode)
		{
			// With no chain, nothing is added to the collection.
			if (certificateChain == null || certificateChain.lhkdq < 1)
			{
				return;
			}
			if (!certificates.Contains(certificateChain[0]))
			{
				certificates.Add(certificateChain[0]);
			}
			// Mode bcnjf adds only the signer's own certificate.
			if (mode == xlfuw.bcnjf) return;
			for (int i = 1; i < certificateChain.lhkdq; i++)
			{
				tmzak certificate = certificateChain[i];
				// In mode lxmzm the last chain entry is skipped when its pvmbe and wulkj values
				// are equal; Contains checks keep the collection free of duplicates.
				if (mode == xlfuw.lxmzm && i == certificateChain.lhkdq - 1 && certificate.pvmbe() == certificate.wulkj()) break;
				if (!certificates.Contains(certificate)) certificates.Add(certificate);
			}
		}

		public eubhu ygsuo()
		{
			if (digestAlgorithm == null || signatureAlgorithm == null)
			{
				return null;
			}
			HashingAlgorithmId hashingAlgorithmId = digestAlgorithm.chaib(false);
			// A zero hashing id means the digest OID was not recognised, so no parameters can be
			// built.
			if ((int)hashingAlgorithmId == 0)
			{
				return null;
			}
			return signatureAlgorithm.dpopz(hashingAlgorithmId);
		}

		public uqdmy mpodd()
		{
			return szdtw(false, naiqi.wxsrd, uybqr.fsoyk, ssxlr.eozhw);
		}

		public uqdmy hrbqm(bool postpone, naiqi options)
		{
			return szdtw(postpone, options, uybqr.fsoyk, ssxlr.eozhw);
		}

		public uqdmy tlimj(bool postpone, naiqi options, uybqr keyUsage)
		{
			return szdtw(postpone, options, keyUsage, ssxlr.eozhw);
		}

		/// <summary>
		/// Each check that fails records a code in the result; most return at once, but a content
		/// type mismatch is only recorded and checking goes on. When postpone is true, the
		/// certificate usage and chain checks are skipped after the signature itself verifies.
		/// </summary>
		internal uqdmy szdtw(bool postpone, naiqi options, uybqr keyUsage, ssxlr usage)
		{
			var result = new uqdmy();
			// The content digest comes from the owning container, using this signer's digest
			// algorithm; the unnamed code 4 reports that it could not be produced.
			byte[] digest = signedData.nmmca(digestAlgorithm);
			if (digest == null)
			{
				result.ykjhh((ymkug)4);
				return result;
			}
			// Signed attributes must carry the content type of the container and a message digest
			// equal to the one just computed.
			if (signedAttributesData != null)
			{
				eefkb contentType = ReadContentType();
				if (signedData.jccje.xbmkx != contentType.xbmkx)
				{
					result.ykjhh(ymkug.fswhg);
				}
				byte[] messageDigest = ReadMessageDigest();
				if (!aypam.udwwp(digest, messageDigest))
				{
					result.ykjhh(ymkug.osnob);
					return result;
				}
			}
			if (certificateChain == null || certificateChain.lhkdq == 0)
			{
				result.ykjhh(ymkug.niezv);
				return result;
			}
			HashingAlgorithmId hashingAlgorithmId = digestAlgorithm.chaib(false);
			if ((int)hashingAlgorithmId == 0 || !itjro.apqfx(hashingAlgorithmId))
			{
				result.ykjhh(ymkug.gneyb);
				return result;
			}
			eubhu parameters = signatureAlgorithm.dpopz(hashingAlgorithmId);
			if (parameters == null)
			{
				result.ykjhh(ymkug.irmlo);
				return result;
			}
			byte[] data;
			// With signed attributes, the signature covers the hash of their encoding; without
			// them, it covers the content digest itself.
			if (signedAttributesData != null)
			{
				data = itjro.norym(hashingAlgorithmId, signedAttributesData.ktxdh);
			}
			else
			{
				data = digest;
			}
			if (!certificateChain.dykpa(data, signature.rxfaw, parameters))
			{
				result.ykjhh(ymkug.osnob);
				return result;
			}
			if (postpone)
			{
				return result;
			}
			// The rxhxd option skips the certificate usage test; chain validation still runs and
			// its outcome is merged into the result.
			if ((options & naiqi.rxhxd) == 0 && !IsPermittedForUse(certificateChain[0], usage))
			{
				result.ykjhh(ymkug.vsggf);
			}
			sdsjr chainResult = certificateChain.pnpex(null, options, keyUsage);
			result.rbnzw(chainResult);
			return result;
		}

		private bool IsPermittedForUse(tmzak certificate, ssxlr usage)
		{
			switch (usage)
			{
				// Usages ndvoz and eozhw accept any certificate.
				case ssxlr.ndvoz:
					return true;
				case ssxlr.eozhw:
					return true;
				case ssxlr.uipsv:
					// The certificate is refused when neither of the 0xC0 bits of the kntit value
					// is set.
					if (((int)certificate.kntit() & 0xC0) == 0)
					{
						return false;
					}
					string[] usages = certificate.fpofr();
					if (usages == null)
					{
						// A certificate that lists no extended usages is accepted; otherwise at
						// least one of the two given usage strings must be listed.
						return true;
					}
					return cyjzl.wwing(usages, new string[]
					{
						ay.bs(65328),
						ay.bs(42964)
					}) >= 0;
				default:
					throw new InvalidOperationException(ay.bs(64537));
			}
		}

		public void fdqbj()
		{
			xeehf(default(ngilv), ssxlr.eozhw);
		}

		public void sncar(ngilv options)
		{
			xeehf(options, ssxlr.eozhw);
		}

		/// <summary>
		/// Signing may run once per signer, and only after cxfgv has attached the signer to its
		/// container. Bit 8 of options skips the certificate usage check.
		/// </summary>
		internal void xeehf(ngilv options, ssxlr usage)
		{
			if (signature != null)
			{
				throw new CryptographicException(ay.bs(351));
			}
			if (signedData == null)
			{
				throw new CryptographicException(ay.bs(355));
			}
			if (((long)options & 8L) == 0 && !IsPermittedForUse(certificateChain[0], usage))
			{
				throw new CryptographicException(ay.bs(442));
			}
			HashingAlgorithmId hashingAlgorithmId = digestAlgorithm.chaib(false);
			if ((int)hashingAlgorithmId == 0 || !itjro.apqfx(hashingAlgorithmId))
			{
				throw new CryptographicException(ay.bs(501));
			}
			byte[] array = signedData.nmmca(digestAlgorithm);
			if (array == null)
			{
				throw new CryptographicException(ay.bs(501));
			}
			// Dates up to 1970-01-01 mean the signing time was never set, so the local current
			// time is used.
			if (signingTime <= new System.DateTime(1970, 1, 1))
			{
				signingTime = DateTime.Now;
			}
			// The OID compared here is the one the constructor assigns for RSA PSS; for any other
			// signature OID, hqson must return 0 or 1 (the uint cast also rejects negatives).
			if (signatureAlgorithm.dszml.xbmkx != ay.bs(57436))
			{
				KeyAlgorithm keyAlgorithm = signatureAlgorithm.hqson();
				if ((uint)keyAlgorithm > 1u)
				{
					throw new CryptographicException(buzwo.svkvh(ay.bs(5), signatureAlgorithm.dszml.xbmkx));
				}
			}
			eubhu eubhu = signatureAlgorithm.dpopz(hashingAlgorithmId);
			if (eubhu == null)
			{
				throw new CryptographicException(ay.bs(56061));
			}
			// ozoch is applied to the capabilities before they are encoded by AddSignedAttributes.
			capabilities.ozoch();
			byte[] array4;
			// Unless oqcsw is set, the content type and message digest attributes are rebuilt from
			// the container, extra attributes are added, and the DER encoding is stored and hashed
			// for signing. With oqcsw the bare content digest is signed.
			if ((options & ngilv.oqcsw) == 0)
			{
				// Each OID is first passed to rugot before its attribute is added, so every
				// signing pass rebuilds these entries from current state.
				attributes.rugot(ay.bs(94));
				attributes.rugot(ay.bs(115));
				attributes.Add(new jdklj(new eefkb(ay.bs(94)), new byte[][]
				{
					new zwzrh(signedData.zmewc.hvqqw).rzsup()
				}));
				attributes.Add(new jdklj(new eefkb(ay.bs(115)), new byte[][]
				{
					new wohpk(array).rzsup()
				}));
				AddSignedAttributes(options);
				attributes.ozoch();
				byte[] array2 = eblde.ojxoq(attributes);
				signedAttributesData = new syimp(array2);
				array4 = itjro.norym(hashingAlgorithmId, array2);
			}
			else
			{
				array4 = array;
			}
			// The flag given to the signing parameters is set only when both the container's iqebr
			// and this signer's option are set.
			eubhu.tassx = (signedData.iqebr & signatureOption);
			byte[] vmdem = certificateChain[0].psnau(array4, eubhu);
			signature = new wohpk(vmdem, false);
		}

		/// <summary>
		/// Also called from unahx when writing an unsigned signer, so the attribute set reflects
		/// the current signing time, capabilities and key identifier.
		/// </summary>
		private void AddSignedAttributes(ngilv options)
		{
			attributes.rugot(ay.bs(104));
			attributes.rugot(ay.bs(157));
			attributes.rugot(ay.bs(179));
			attributes.rugot(ay.bs(174));
			// The 1970 sentinel means no signing time, so no attribute is written.
			if (signingTime > new System.DateTime(1970, 1, 1))
			{
				attributes.Add(new jdklj(new eefkb(ay.bs(104)), new byte[][]
				{
					new mgvey(signingTime).rzsup()
				}));
			}
			if (capabilities.Count > 0 && (options & ngilv.uycbz) == 0)
			{
				attributes.Add(new jdklj(new eefkb(ay.bs(157)), new byte[][]
				{
					eblde.ojxoq(capabilities)
				}));
			}
			// Without a key identifier, neither of the two identifier attributes is written.
			if (keyIdentifier == null)
			{
				return;
			}
			// The zpzwc-style identifier is written under its own OID unless pulmy is set; the
			// wbipn form, when present, is written under a second OID.
			if (((options & ngilv.pulmy) == 0) && keyIdentifier.wetir == kakgr.zpzwc)
			{
				attributes.Add(new jdklj(new eefkb(ay.bs(174)), new byte[][]
				{
					eblde.ojxoq(keyIdentifier.ptsfy())
				}));
			}
			vicfa vicfa = keyIdentifier.wbipn();
			if (vicfa == null)
			{
				return;
			}
			attributes.Add(new jdklj(new eefkb(ay.bs(179)), new byte[][]
			{
				eblde.ojxoq(vicfa.wafwa())
			}));
		}

		private fzvvi ParseAttributes(bool normalize)
		{
			var result = new fzvvi();
			if (signedAttributesData != null)
			{
				byte[] array = signedAttributesData.ktxdh;
				// 0x31 is the DER SET tag; the stored bytes are retagged so they parse as a plain
				// attribute set. This changes the array that ktxdh returned.
				array[0] = 0x31;
				ucble.rluym(result, array);
			}
			if (normalize)
			{
				result.ozoch();
			}
			return result;
		}

		private System.DateTime ReadSigningTime()
		{
			jdklj jdklj = attributes[ay.bs(104)];
			if (jdklj == null || jdklj.garjb.Count == 0)
			{
				// 1970-01-01 is the same unset value used by the constructor and the signing code.
				return new System.DateTime(1970, 1, 1);
			}
			return mgvey.cpqcb(jdklj.jjxxr).ubnoq();
		}

		/// <summary>
		/// The attribute written from wbipn is checked first, then the zpzwc-style attribute; null
		/// when neither is present.
		/// </summary>
		private ythoc ReadKeyIdentifier()
		{
			jdklj jdklj = attributes[ay.bs(179)];
			if (jdklj != null && jdklj.garjb.Count != 0)
			{
				byte[] jjxxr = jdklj.jjxxr;
				if (jjxxr.Length == 0)
				{
					return null;
				}
				// Only a context-specific tag (bit 0x80) is accepted; its low five bits are offset
				// by 65536, the same offset oonkr uses for its context tags, so first byte 0x80
				// gives 65536.
				if ((jjxxr[0] & 128) == 0)
				{
					return null;
				}
				vicfa vicfa = new vicfa(65536 + (jjxxr[0] & 31));
				ucble.rluym(vicfa.wafwa(), jdklj.jjxxr);
				return vicfa.oahrc();
			}
			jdklj = attributes[ay.bs(174)];
			if (jdklj == null || jdklj.garjb.Count == 0)
			{
				return null;
			}
			wpfoq issuerAndSerial = new wpfoq();
			ucble.rluym(issuerAndSerial, jdklj.jjxxr);
			return new ythoc(issuerAndSerial);
		}

		private axxgk ReadCapabilities(bool normalize)
		{
			jdklj jdklj = attributes[ay.bs(157)];
			axxgk axxgk = new axxgk();
			if (jdklj != null && jdklj.garjb.Count != 0)
			{
				ucble.rluym(axxgk, jdklj.jjxxr);
			}
			if (normalize)
			{
				axxgk.ozoch();
			}
			return axxgk;
		}

		private eefkb ReadContentType()
		{
			jdklj jdklj = attributes[ay.bs(94)];
			if (jdklj == null || jdklj.garjb.Count == 0)
			{
				return null;
			}
			return zwzrh.oyize(jdklj.jjxxr).ffecs;
		}

		private byte[] ReadMessageDigest()
		{
			jdklj jdklj = attributes[ay.bs(115)];
			if (jdklj == null || jdklj.garjb.Count == 0)
			{
				return null;
			}
			return wohpk.xsntx(jdklj.jjxxr).rxfaw;
		}

		void bwdjd.prlky(lbfvf tagClass, bool constructed, int length)
		{
			// Checks that the outer element has the expected tag class and construction before its
			// children are read.
			ucble.uyhnw(lbfvf.hqhjm, tagClass, constructed);
		}

		/// <summary>
		/// Returns the object that receives each child element, keyed by tag. In version 1 the
		/// identifier is the positional field 1 and tags 65536 and 65537 carry the signed and
		/// unsigned attributes. In version 3 the identifier itself is tagged 65536, so the first
		/// 65536 element becomes the identifier, the second the signed attributes, and the
		/// positional fields move down by one. Any other version throws; unknown tags return null.
		/// </summary>
		bwdjd bwdjd.oonkr(lbfvf tagClass, bool constructed, int tag)
		{
			if (tag == 0)
			{
				version = new aypam();
				return version;
			}
			int versionNumber = 0;
			if (version != null)
			{
				versionNumber = version.gphcy();
			}
			if (versionNumber == 1)
			{
				switch (tag)
				{
					case 1:
						signerIdentifier = new ythoc(kakgr.zpzwc);
						return signerIdentifier.ptsfy();
					case 2:
						digestAlgorithm = new gavjo();
						return digestAlgorithm;
					case 65536:
						signedAttributesData = new syimp();
						return signedAttributesData;
					case 3:
						signatureAlgorithm = new gavjo();
						return signatureAlgorithm;
					case 4:
						signature = new wohpk();
						return signature;
					case 65537:
						return new vfvkk(unsignedAttributes, 1, lbfvf.fjods);
					default:
						return null;
				}
			}
			if (versionNumber != 3)
			{
				throw new CryptographicException(ay.bs(195));
			}
			switch (tag)
			{
				case 1:
					digestAlgorithm = new gavjo();
					return digestAlgorithm;
				case 2:
					signatureAlgorithm = new gavjo();
					return signatureAlgorithm;
				case 3:
					signature = new wohpk();
					return signature;
				case 65536:
					if (signerIdentifier == null)
					{
						signerIdentifier = new ythoc(kakgr.baafx);
						return signerIdentifier.ptsfy();
					}
					signedAttributesData = new syimp();
					return signedAttributesData;
				case 65537:
					return new vfvkk(unsignedAttributes, 1, lbfvf.fjods);
				default:
					return null;
			}
		}

		/// <summary>
		/// Nothing is done with primitive content here, since all data arrives through child
		/// elements.
		/// </summary>
		void bwdjd.wuvfy(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Runs after parsing: all four required fields must be present. An empty signature marks a
		/// signer that unahx wrote unsigned, so it becomes null again; its attributes are read
		/// without ozoch and the raw bytes are dropped, so signing rebuilds them later.
		/// </summary>
		void bwdjd.wdngv()
		{
			if (signerIdentifier == null)
			{
				throw new CryptographicException(ay.bs(786));
			}
			if (digestAlgorithm == null)
			{
				throw new CryptographicException(ay.bs(818));
			}
			if (signatureAlgorithm == null)
			{
				throw new CryptographicException(ay.bs(860));
			}
			if (signature == null)
			{
				throw new CryptographicException(ay.bs(873));
			}
			var flag = true;
			if (signature.rxfaw.Length == 0)
			{
				signature = null;
				flag = false;
			}
			attributes = ParseAttributes(flag);
			if (!flag)
			{
				signedAttributesData = null;
			}
			signingTime = ReadSigningTime();
			keyIdentifier = ReadKeyIdentifier();
			capabilities = ReadCapabilities(flag);
		}

		/// <summary>
		/// Writes the fields in the order oonkr reads them. A signed signer writes its stored
		/// attribute bytes unchanged so the signature still matches; an unsigned one rebuilds its
		/// attributes and writes an empty signature that wdngv recognises on reading.
		/// </summary>
		void bwdjd.unahx(eblde writer)
		{
			writer.lwwju();
			ArrayList arrayList = new ArrayList();
			arrayList.Add(version);
			arrayList.Add(signerIdentifier.ptsfy());
			arrayList.Add(digestAlgorithm);
			if (signature != null)
			{
				if (signedAttributesData != null)
				{
					arrayList.Add(new vfvkk(signedAttributesData, 0, lbfvf.fjods));
				}
			}
			else
			{
				AddSignedAttributes(default(ngilv));
				arrayList.Add(new vfvkk(attributes, 0, lbfvf.fjods));
			}
			arrayList.Add(signatureAlgorithm);
			if (signature != null)
			{
				arrayList.Add(signature);
			}
			else
			{
				arrayList.Add(new wohpk(new byte[0]));
			}
			if (unsignedAttributes.Count > 0)
			{
				arrayList.Add(new vfvkk(unsignedAttributes, 1, lbfvf.fjods));
			}
			writer.qaloh((bwdjd[])arrayList.ToArray(typeof(bwdjd)));
			writer.gzjar();
		}

		/// <summary>
		/// Used by the parser and by fragb; only the unsigned attribute set is created here.
		/// </summary>
		internal hefdm()
		{
			unsignedAttributes = new fzvvi();
		}

		public hefdm(tmzak signerCertificate) : this(signerCertificate, kakgr.zpzwc, SignatureHashAlgorithm.SHA1)
		{
		}

		/// <summary>
		/// These shorter forms default to the zpzwc identifier and SHA1, while the
		/// signatureParameters form defaults to baafx.
		/// </summary>
		public hefdm(tmzak signerCertificate, kakgr signerIdentifierType) : this(signerCertificate, signerIdentifierType, SignatureHashAlgorithm.SHA1)
		{
		}

		public hefdm(tmzak signerCertificate, kakgr signerIdentifierType, SignatureHashAlgorithm digestAlgorithm) : this(signerCertificate, eubhu.zwpgz(digestAlgorithm, ay.bs(908)), signerIdentifierType)
		{
		}
		public hefdm(tmzak signerCertificate, eubhu signatureParameters) : this(signerCertificate, signatureParameters, kakgr.baafx)
		{
		}
	
		/// <summary>
		/// Works out format, digest and padding from the parameters together with the certificate's
		/// key algorithm and size, then selects the signature algorithm OID. Only format 0 or Pkcs
		/// is accepted. RSA with ydpnz padding picks an OID by hash, with SHA1, MD4 and MD5 sharing
		/// one; RSA with rsxtk encodes its PSS parameters; DSA requires SHA1 and ywghi padding.
		/// </summary>
		public hefdm(tmzak signerCertificate, eubhu signatureParameters, kakgr signerIdentifierType)
		{
			if (signerCertificate == null)
			{
				throw new ArgumentNullException(ay.bs(956));
			}
			AsymmetricKeyAlgorithmId keyAlgorithmId = qffbc.jdwhd(signerCertificate.dihnc);
			int keySize = signerCertificate.yarqu();
			HashingAlgorithmId digestAlgorithmId;
			SignatureFormat signatureFormat;
			damme signatureMode;
			eubhu.depin(signatureParameters, keyAlgorithmId, keySize, out signatureFormat, out digestAlgorithmId, out signatureMode);
			rsmud paddingMode = signatureMode.hytih;
			switch (signatureFormat)
			{
				case (SignatureFormat)0:
				case SignatureFormat.Pkcs:
					break;
				default:
					throw new CryptographicException(ay.bs(942));
			}
			digestAlgorithm = gavjo.yeilr(digestAlgorithmId);
			if (digestAlgorithm == null)
			{
				throw new CryptographicException(ay.bs(1016));
			}
			switch (signerCertificate.dihnc)
			{
				case KeyAlgorithm.RSA:
					switch (paddingMode)
					{
						case rsmud.ydpnz:
							switch (digestAlgorithmId)
							{
								case HashingAlgorithmId.SHA1:
								case HashingAlgorithmId.MD4:
								case HashingAlgorithmId.MD5:
									signatureAlgorithm = new gavjo(new eefkb(ay.bs(49755)), new specu().rzsup());
									break;
								case HashingAlgorithmId.SHA224:
									signatureAlgorithm = new gavjo(new eefkb(ay.bs(49765)), new specu().rzsup());
									break;
								case HashingAlgorithmId.SHA256:
									signatureAlgorithm = new gavjo(new eefkb(ay.bs(49819)), new specu().rzsup());
									break;
								case HashingAlgorithmId.SHA384:
									signatureAlgorithm = new gavjo(new eefkb(ay.bs(49841)), new specu().rzsup());
									break;
								case HashingAlgorithmId.SHA512:
									signatureAlgorithm = new gavjo(new eefkb(ay.bs(49831)), new specu().rzsup());
									break;
								default:
									throw new CryptographicException(ay.bs(534));
							}
							break;
						case rsmud.rsxtk:
						{
							jgbom pssParameters = new jgbom(signatureMode);
							signatureAlgorithm = new gavjo(new eefkb(ay.bs(57436)), eblde.ojxoq(pssParameters));
							break;
						}
						default:
							throw new CryptographicException(ay.bs(572));
					}
					break;
				case KeyAlgorithm.DSA:
					if (digestAlgorithmId != HashingAlgorithmId.SHA1)
					{
						throw new CryptographicException(ay.bs(576));
					}
					if (paddingMode != rsmud.ywghi)
					{
						throw new CryptographicException(ay.bs(614));
					}
					signatureAlgorithm = new gavjo(new eefkb(ay.bs(49871)));
					break;
				default:
					throw new CryptographicException(ay.bs(2282));
			}
			// The certificate must pass phjyd before it can be used as a signer.
			if (!signerCertificate.phjyd())
			{
				throw new CryptographicException(ay.bs(650));
			}
			int versionNumber;
			// The identifier type fixes the version: zpzwc gives 1, baafx gives 3, which oonkr
			// relies on when reading.
			switch (signerIdentifierType)
			{
				case kakgr.zpzwc:
					versionNumber = 1;
					break;
				case kakgr.baafx:
					versionNumber = 3;
					break;
				default:
					throw new ArgumentException(ay.bs(2221), ay.bs(707));
			}
			version = new aypam(versionNumber);
			signerIdentifier = new ythoc(signerCertificate, signerIdentifierType);
			certificateChain = kmmuc.sebuf().eplss(signerCertificate);
			// With no parameters the signing flag defaults to true.
			signatureOption = ((signatureParameters != null) ? signatureParameters.tassx : true);
			attributes = new fzvvi();
			unsignedAttributes = new fzvvi();
			signingTime = new System.DateTime(1970, 1, 1);
			keyIdentifier = null;
			// Eight capabilities are listed by default; callers may change the set before signing.
			capabilities = new axxgk();
			capabilities.Add(new qqpva(new eefkb(ay.bs(50534))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(50495))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(50518))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(50510))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(49317))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(49396))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(49387))));
			capabilities.Add(new qqpva(new eefkb(ay.bs(49922))));
		}

		/// <summary>
		/// Copies the signer into another container. Once signed attribute bytes exist, the parsed
		/// values are shared, since the signature fixes them; otherwise attributes and capabilities
		/// are copied item by item so the copy can be changed and signed on its own. Unsigned
		/// attributes are always copied item by item; the certificate chain is shared.
		/// </summary>
		internal hefdm fragb(qlvnd owner)
		{
			hefdm copy = new hefdm();
			copy.version = version;
			copy.signerIdentifier = signerIdentifier;
			copy.digestAlgorithm = digestAlgorithm;
			copy.signatureAlgorithm = signatureAlgorithm;
			copy.signature = signature;
			if (signedAttributesData != null)
			{
				copy.signedAttributesData = signedAttributesData;
				copy.attributes = attributes;
				copy.signingTime = signingTime;
				copy.keyIdentifier = keyIdentifier;
				copy.capabilities = capabilities;
			}
			else
			{
				copy.attributes = new fzvvi();
				using (IEnumerator<jdklj> enumerator = attributes.orudq())
				{
					while (enumerator.MoveNext())
					{
						jdklj jdklj = enumerator.Current;
						copy.attributes.Add(jdklj.kmooi());
					}
				}
				copy.signingTime = signingTime;
				copy.keyIdentifier = keyIdentifier;
				copy.capabilities = new axxgk();
				using (IEnumerator<qqpva> enumerator2 = capabilities.orudq())
				{
					while (enumerator2.MoveNext())
					{
						qqpva qqpva = enumerator2.Current;
						copy.capabilities.Add(qqpva.jswhr());
					}
				}
			}
			using (IEnumerator<jdklj> enumerator3 = unsignedAttributes.orudq())
			{
				while (enumerator3.MoveNext())
				{
					jdklj jdklj2 = enumerator3.Current;
					copy.unsignedAttributes.Add(jdklj2.kmooi());
				}
			}
			copy.certificateChain = certificateChain;
			copy.signedData = owner;
			return copy;
		}
	}
}
