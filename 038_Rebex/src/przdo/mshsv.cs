/*
 * Holds a PKCS#7 SignedData message made of content, digest algorithms with cached digests,
 * certificates, revocation lists and signers. An instance is built by a constructor or by loading
 * DER bytes through a parser stream, which calls back into the xhzls members: rledk creates
 * children by index and qqtyr finishes by computing digests and binding the signers. Digests are
 * computed on demand by oxgsg and kept at the same index as their algorithm. Saving requires every
 * signer to have ihtbs set, rebuilds the certificate set according to certificateMode, drops
 * digest algorithms that no signer uses, and then writes through xshbp.
 */
using CertificateCollection = Rebex.Security.Certificates.CertificateCollection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using ICertificateFinder = Rebex.Security.Cryptography.Pkcs.ICertificateFinder;
using SignatureValidationStatus = Rebex.Security.Cryptography.Pkcs.SignatureValidationStatus;
using KeyUsageCheckType = Rebex.Security.Cryptography.Pkcs.KeyUsageCheckType;
using CertificateIncludeOption = Rebex.Security.Cryptography.Pkcs.CertificateIncludeOption;
using SignatureOptions = Rebex.Security.Cryptography.Pkcs.SignatureOptions;
using ValidationOptions = Rebex.Internal.ValidationOptions;
using CertificateChainEngine = Rebex.Security.Certificates.CertificateChainEngine;

namespace przdo
{
	/// <summary>
	/// Provides advanced manipulation within PKCS#7 containers.
	/// </summary>
	public class mshsv : ckohx, xhzls
	{
		[NonSerialized]
		private bool detached;

		/// <summary>
		/// digestAlgorithms and digests are parallel lists: entry i of digests is the digest of
		/// content under algorithm i, and oxgsg, qqtyr, auxts and gtbmf all add or remove at
		/// matching indices.
		/// </summary>
		[NonSerialized]
		private vsefs digestAlgorithms;
		[NonSerialized]
		private System.Collections.ArrayList digests;

		[NonSerialized]
		private xudsv encapsulatedContent;

		[NonSerialized]
		private CertificateIncludeOption certificateMode;

		[NonSerialized]
		private ktqdy content;

		internal dyuiq fnnwq { get { return encapsulatedContent.hgwua.exzla; } }

		public CertificateIncludeOption clvqz
		{
			get { return certificateMode; }
			set { certificateMode = value; }
		}

		public ICertificateFinder pbofl
		{
			get { return signatureAlgorithm; }
			// Assigning the same instance does nothing; a different finder is passed to cfuqb on
			// every signer, together with the current certificates wrapped in nlulb.
			set
			{
				if (object.ReferenceEquals(signatureAlgorithm, value))
					return;

				signatureAlgorithm = value;

				using (nlulb certificateList = new nlulb(this.certificates))
				{
					using (IEnumerator<ognws> signer = this.signers.ngktd())
					{
						while (signer.MoveNext())
						{
							signer.Current.cfuqb(certificateList, signatureAlgorithm);
						}
					}
				}
			}
		}

		public bool tbpkv { get { return generateNewSigningTime; } set { generateNewSigningTime = value; } }

		public bool ajzts { get { return this.usePssPadding; } set { this.usePssPadding = value; } }

		public CertificateCollection cpvvl
		{
			get { return this.certificates; }
		}

		public CertificateRevocationListCollection flexi
		{
			get { return this.revocationLists; }
		}

		public nhazb faoxj
		{
			get { return this.signers; }
		}

		public ktqdy cwvdc
		{
			get { return content; }
			// Content can't be replaced once any signer has ihtbs set; a replacement also clears
			// both digest lists, so oxgsg recomputes against the new content.
			set
			{
				for (int i = 0; i < this.signers.Count; i++)
				{
					if (this.signers[i].ihtbs)
					{
						throw new CryptographicException(bg.ck(56281));
					}
				}

				this.encapsulatedContent = new xudsv(value, this.detached);
				this.content = value;
				this.digestAlgorithms.chbin.Clear();
				this.digests.Clear();
			}
		}

		public bool yulrf { get { return detached; } set { detached = value; } }

		/// <summary>
		/// Looks up a cached digest by comparing OID strings (ojvdn.coxkm); on a miss it stores a
		/// new ltose with the same OID and phgfl().nrozr() parameters, plus its digest. Example:
		/// the first call for an OID appends at index n, and a later call with that OID returns
		/// digests[n] without hashing again. A null result from ComputeDigest is cached as well.
		/// </summary>
		internal byte[] oxgsg(ltose algorithm)
		{
			for (int i = 0; i < this.digestAlgorithms.Count; i++)
			{
				if (algorithm.ojvdn.coxkm == this.digestAlgorithms[i].ojvdn.coxkm)
				{
					return (byte[])this.digests[i];
				}
			}

			algorithm = new ltose(algorithm.ojvdn, new phgfl().nrozr());

			byte[] hash = ComputeDigest(algorithm);
			digestAlgorithms.Add(algorithm);
			digests.Add(hash);
			return hash;
		}

		private byte[] ComputeDigest(ltose algorithm)
		{
			// Returns null instead of throwing when the algorithm maps to no hashing id or
			// kudfu.seidc rejects it, so a missing content only throws for a supported algorithm.
			HashingAlgorithmId haid = algorithm.qltju(false);

			if (haid == default(HashingAlgorithmId))
				return null;

			if (!kudfu.seidc(haid))
				return null;

			if (content == null) throw new InvalidOperationException(bg.ck(56213));

			kudfu kd = new kudfu(haid);

			using (lhecm stmDigest = kd.eqnbb())
			{
				// Content is streamed chunk by chunk through zaipa into the digest stream, and
				// vgfke yields the final digest.
				content.zaipa(delegate (byte[] buffer, int length)
				{
					stmDigest.cltej(buffer, 0, length);
				});
				return stmDigest.vgfke();
			}
		}

		[NonSerialized]
		private fyvfh contentInfo;

		public void tzpfn()
		{
			waajx(default(SignatureOptions), KeyUsageCheckType.Cms);
		}

		/// <summary>
		/// Ensures all automatically computed values are up to date and prepares message container for further modification of individual
		/// certificates and attributes.
		/// </summary>
		public void gzlpt(SignatureOptions p0)
		{
			waajx(p0, KeyUsageCheckType.Cms);
		}

		/// <summary>
		/// Only signers without ihtbs get bosag; signers that already have it are left as they are.
		/// </summary>
		internal void waajx(SignatureOptions options, KeyUsageCheckType mode)
		{
			for (int i = 0; i < signers.Count; i++)
			{
				if (!signers[i].ihtbs)
				{
					signers[i].bosag(options, mode);
				}
			}
		}

		public yeubt kuohm()
		{
			return rzcpd(false, ValidationOptions.None, CertificateChainEngine.Auto, KeyUsageCheckType.Cms);
		}

		public yeubt uwmwp(bool p0, ValidationOptions p1)
		{
			return rzcpd(p0, p1, CertificateChainEngine.Auto, KeyUsageCheckType.Cms);
		}

		public yeubt zrnxs(bool p0, ValidationOptions p1, CertificateChainEngine p2)
		{
			return rzcpd(p0, p1, p2, KeyUsageCheckType.Cms);
		}

		internal yeubt rzcpd(bool signatureOnly, ValidationOptions options, CertificateChainEngine mode, KeyUsageCheckType subjectSource)
		{
			// An empty signer list is an error; otherwise each signer's yphly result is folded by
			// sfwzz into a result that starts from the default status.
			if (signers.Count == 0)
				throw new CryptographicException(bg.ck(56244));

			yeubt result = new yeubt(default(SignatureValidationStatus));

			using (IEnumerator<ognws> signer = signers.ngktd())
			{
				while (signer.MoveNext())
				{
					yeubt signerResult = signer.Current.yphly(signatureOnly, options, mode, subjectSource);
					result.sfwzz(signerResult);
				}
			}

			return result;
		}

		[NonSerialized]
		private henaf version;

		/// <summary>
		/// Initializes a new instance of the <see cref="przdo.mshsv" /> class.
		/// </summary>
		/// <overloads>Initializes a new instance of the <see cref="przdo.mshsv" /> class.</overloads>
		public mshsv() : this((ktqdy)null, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="przdo.mshsv" /> class and assigns the included content.
		/// </summary>
		/// <param name="contentInfo">The message content to be signed.</param>
		public mshsv(ktqdy contentInfo)
			: this(contentInfo, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="przdo.mshsv" /> class where the content to be signed may be detached.
		/// </summary>
		/// <param name="contentInfo">The message content to be signed.</param>
		/// <param name="detached"><B>true</B> to not include the message content within PKCS#7 SignedData structure, <B>false</B> to always include the message content.</param>
		public mshsv(ktqdy contentInfo, bool detached)
		{
			// Defaults for new messages: the ExcludeRoot certificate mode and the unhqm.nqcwq
			// finder.
			this.certificateMode = CertificateIncludeOption.ExcludeRoot;
			this.signatureAlgorithm = unhqm.nqcwq;

			// ResetStructure creates the collections and contentInfo; content and
			// encapsulatedContent are set afterwards because it doesn't touch them.
			this.ResetStructure(null);
			this.content = contentInfo;
			this.encapsulatedContent = new xudsv(content, detached);
			this.detached = detached;
		}

		internal mshsv(fyvfh contentInfo)
		{
			// The given structure must already carry a content type in dnrfc.
			if (contentInfo == null) throw new ArgumentNullException(bg.ck(11258));
			if (contentInfo.dnrfc == null) throw new ArgumentException(bg.ck(11243), bg.ck(11258));
			this.certificateMode = CertificateIncludeOption.ExcludeRoot;
			this.signatureAlgorithm = unhqm.nqcwq;

			this.ResetStructure(contentInfo);
		}

		[NonSerialized]
		private CertificateRevocationListCollection revocationLists;

		[NonSerialized]
		private CertificateCollection certificates;
		[NonSerialized]
		private nhazb signers;

		/// <summary>
		/// Stores SignedData structure in DER format to the specified <see cref="T:System.IO.Stream" />.
		/// </summary>
		/// <param name="destination">Where to save the encoded data.</param>
		public void auxts(Stream destination)
		{
			int i;

			if (destination == null) throw new ArgumentNullException(bg.ck(24012));

			// Every signer must have ihtbs set before saving, otherwise a CryptographicException
			// is thrown.
			for (i = 0; i < this.signers.Count; i++)
			{
				if (!this.signers[i].ihtbs)
				{
					throw new CryptographicException(bg.ck(55306));
				}
			}

			// Unless the mode is LeaveExisting or there are no signers, the certificate set is
			// cleared and, for any mode other than the default value, refilled by each signer
			// through kxbrb; with the default mode and at least one signer, no certificates are
			// written.
			if (this.certificateMode != CertificateIncludeOption.LeaveExisting
				&& this.signers.Count > 0)
			{
				this.certificates.Clear();
				if (this.certificateMode != default(CertificateIncludeOption))
					for (i = 0; i < this.signers.Count; i++)
					{
						this.signers[i].kxbrb(this.certificates, this.certificateMode);
					}
			}

			// Remove digest algorithms no longer used by any signer
			for (i = 0; i < this.digestAlgorithms.Count; i++)
			{
				ltose co = this.digestAlgorithms[i];
				bool used = false;

				for (int j = 0; j < this.signers.Count; j++)
				{
					if (this.signers[j].ohayp( co ))
					{
						used = true;
						break;
					}
				}

				if (!used)
				{
					// Removing at the same index from both lists keeps them aligned, and i--
					// re-examines the entry that moved into position i.
					this.digestAlgorithms.RemoveAt(i);
					this.digests.RemoveAt(i);
					i--;
				}
			}

			bool rsaPaddingPss = this.usePssPadding;

			var sw = new qiytt(destination);

			// With PSS padding on, dkvkm before and rntko after bracket the contentInfo write;
			// gwniw runs in either case.
			if (rsaPaddingPss)
				sw.dkvkm();

			sw.gwvif(this.contentInfo);

			if (rsaPaddingPss)
			{
				sw.rntko();
			}
			sw.gwniw();
		}

		/// <summary>
		/// Loads a SignedData structure from the specified stream.
		/// </summary>
		/// <param name="source">Stream holding encoded data to load.</param>
		public void cslrg(Stream source)
		{
			if (source == null) throw new ArgumentNullException(bg.ck(23852));

			// CreateLoadStream resets all state first, so loading replaces rather than merges;
			// ckohx.sikih may hand back a different target, and both it and the caller's source
			// are closed after the copy.
			Stream target = this.CreateLoadStream();
			target = ckohx.sikih(source, target, bg.ck(11061));

			source.CopyTo(target);

			target.Close();
			source.Close();
		}

		/// <summary>
		/// Loads a SignedData dataset to the <c>SignedData</c> object.
		/// </summary>
		/// <param name="signedData">A byte array containing the SignedData dataset to load.</param>
		public void yzygu(byte[] signedData)
		{
			if (signedData == null) throw new ArgumentNullException(bg.ck(11025));

			// Same reset-and-parse path as cslrg, fed from the array.
			Stream f = this.CreateLoadStream();
			f.Write(signedData, 0, signedData.Length);
			f.Close();
		}

		/// <summary>
		/// Returns an array of bytes containing DER encoded data of the SignedData structure.
		/// </summary>
		/// <returns>The DER-encoded SignedData structure to save in a PKCS#7 message.</returns>
		public byte[] yvqpj()
		{
			// Saves into an in-memory xxzpe and returns its bytes, so the preconditions of auxts
			// apply.
			var ds = new xxzpe();
			this.auxts( ds );
			return ds.hmvug();
		}

		/// <summary>
		///     Checks whether buffer can possibly be SignedData structure or not.
		/// </summary>
		/// <param name="buffer">Buffer containing signed data.</param>
		/// <param name="offset">Where signed data begins.</param>
		/// <param name="count">Length of signed data.</param>
		/// <returns><c>true</c>, if the buffer contains signed data, otherwise <c>false</c>.</returns>
		public static bool vsvln(byte[] buffer, int offset, int count)
		{
			// A cheap fcgca.kuwyu check comes first; a buffer that passes it is parsed into a
			// fresh fyvfh and accepted only if its content type OID is the SignedData one.
			if( !fcgca.kuwyu( buffer, offset, count ) )
				return false;

			var parsed = new fyvfh(true);
			fcgca.qjbrq( parsed, buffer, offset, count );

			return parsed.dnrfc.coxkm == "1.2.840.113549.1.7.2";
		}

		private Stream CreateLoadStream()
		{
			// Clears every collection so the parser fills a fresh structure, and sets ulosu on the
			// parser before returning it.
			this.ResetStructure(null);

			return new fcgca(  contentInfo )
			{
				ulosu = true
			};
		}

		private void ResetStructure(fyvfh contentInfo)
		{
			// Without a structure, a new fyvfh is created around this object with the SignedData
			// OID; with one, the existing signers are first released through kyube(null), and the
			// null check covers construction, when signers doesn't exist yet.
			if (contentInfo == null)
			{
				contentInfo = new fyvfh(this, ltzfv.fgzoi, (dyuiq)"1.2.840.113549.1.7.2");
			}
			else
			{
				for (var v = 0; this.signers != null && v < this.signers.Count; v++)
				{
					this.signers[v].kyube(null);
				}
			}

			// Version, signers, digest lists, revocation lists and certificates are replaced;
			// content, encapsulatedContent and detached keep their values.
			this.version = new henaf(0);
			this.signers = new nhazb(this);
			this.digestAlgorithms = new vsefs();
			this.digests = new System.Collections.ArrayList();
			this.revocationLists = new CertificateRevocationListCollection();
			this.certificates = new CertificateCollection();
			this.contentInfo = contentInfo;
		}

		/// <summary>
		/// Returns a clone of this object.
		/// </summary>
		public mshsv gtbmf()
		{
			// Certificate references and digest arrays are shared with the copy, while the
			// revocation list and encapsulatedContent are cloned. Signers are recreated by
			// sbqvj(sd) so they belong to the copy, and content is rebuilt over the cloned
			// embedded data when there is any, otherwise over content.lkluy().
			mshsv sd = new mshsv();
			using (IEnumerator<vvfjp> certificate = this.certificates.ngktd())
			{
				while (certificate.MoveNext())
					sd.certificates.Add(certificate.Current);
			}

			sd.certificateMode = this.certificateMode;
			sd.revocationLists = this.revocationLists.Clone();
			sd.encapsulatedContent = this.encapsulatedContent.fpxcu();

			if (this.content != null)
			{
				yygcf o = sd.encapsulatedContent.iuejv();
				if (o != null)
				{
					sd.content = new ktqdy(content.xygmt, o);
				}
				else
				{
					sd.content = new ktqdy(content.xygmt, content.lkluy());
				}
			}

			using (IEnumerator<ognws> signer = this.signers.ngktd())
			{
				while (signer.MoveNext())
					sd.signers.chbin.Add(signer.Current.sbqvj(sd));
			}

			sd.detached = this.detached;
			sd.signatureAlgorithm = this.signatureAlgorithm;
			sd.generateNewSigningTime = this.generateNewSigningTime;
			sd.usePssPadding = this.usePssPadding;

			using (IEnumerator<ltose> algorithm = this.digestAlgorithms.ngktd())
			{
				while (algorithm.MoveNext())
					sd.digestAlgorithms.Add(algorithm.Current);
			}

			foreach (byte[] b in this.digests)
				sd.digests.Add(b);

			return sd;
		}

		[NonSerialized]
		private ICertificateFinder signatureAlgorithm;
		[NonSerialized]
		private bool generateNewSigningTime;
		[NonSerialized]
		private bool usePssPadding;

		void xhzls.egoam(ydwri tag, bool constructed, int size)
		{
			// Passes ydwri.ghauf and the tag read from the input to fcgca.jkthr.
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			// Indices 0 to 3 map to version, digest algorithms, a new xudsv and signers; 0x10000
			// and 0x10001 route into hvhvh wrappers numbered 0 and 1 over certificates and a new
			// revocation list collection; any other index yields null.
			switch (index)
			{
				case 0: return this.version;
				case 1: return this.digestAlgorithms;
				case 2: this.encapsulatedContent = new xudsv(); return this.encapsulatedContent;
				case 3: return this.signers;
				case 0x10000: return new hvhvh(this.certificates, 0, ydwri.pundl);
				case 0x10001:
					this.revocationLists = new CertificateRevocationListCollection();
					return new hvhvh(this.revocationLists, 1, ydwri.pundl);
			}
			return null;
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
			var embeddedContent = encapsulatedContent.iuejv();

			// Embedded content makes the message attached and rebuilds content from it; without
			// it, content supplied beforehand (or an empty ktqdy) must have the same content type
			// OID as the encapsulated content, otherwise a CryptographicException is thrown, and
			// the message is marked detached.
			if (embeddedContent != null)
			{
				this.detached = false;
				this.content = new ktqdy(this.encapsulatedContent.hgwua.exzla, embeddedContent);
			}
			else
			{
				if (this.content == null)
				{
					this.content = new ktqdy();
				}

				if (this.content.xygmt.coxkm != this.encapsulatedContent.hgwua.exzla.coxkm)
				{
					throw new CryptographicException(bg.ck(55362));
				}

				this.detached = true;
			}

			// Appends one digest for each parsed algorithm, relying on digests having been emptied
			// by ResetStructure.
			for (int i = 0; i < this.digestAlgorithms.Count; i++)
			{
				ltose c = this.digestAlgorithms[i];
				byte[] hash = this.ComputeDigest(c);
				this.digests.Add(hash);
			}

			using (nlulb sr = new nlulb(this.certificates))
			{
				using (IEnumerator<ognws> signer = signers.ngktd())
				{
					while (signer.MoveNext())
					{
						ognws item = signer.Current;
						// Each signer is bound to this message first, then given the certificates
						// and the finder through cfuqb.
						item.kyube(this);
						item.cfuqb(sr, this.signatureAlgorithm);
					}
				}
			}
		}

		void xhzls.xshbp(qiytt writer)
		{
			// Version is 1 unless the content type OID differs from the plain data OID or any
			// signer's dpcos is 3. Example: data content with signers whose dpcos are 1 and 3
			// gives version 3.
			int versionNumber = 1;
			if (this.encapsulatedContent.hgwua.exzla.coxkm != "1.2.840.113549.1.7.1")
			{
				versionNumber = 3;
			}
			else
			{
				using (IEnumerator<ognws> signer = signers.ngktd())
				{
					while (signer.MoveNext())
					{
						if (signer.Current.dpcos == 3)
						{
							versionNumber = 3; break;
						}
					}
				}
			}

			this.version = new henaf(versionNumber);
			// Content is embedded only when the message isn't detached and content exists.
			if (this.detached || this.content == null)
				this.encapsulatedContent.hrkow(null);
			else
				encapsulatedContent.hrkow(this.content.lkluy());

			// Elements go in a fixed order: version, digest algorithms, encapsulated content,
			// certificates as wrapper 0 and revocation lists as wrapper 1, each omitted when null
			// or empty, then signers, all written under the ydwri.ghauf tag.
			var al = new System.Collections.ArrayList();
			al.Add(this.version);
			al.Add(new unizl(this.digestAlgorithms));
			al.Add(this.encapsulatedContent);

			if (this.certificates != null && this.certificates.Count > 0)
				al.Add(new hvhvh(this.certificates, 0, ydwri.pundl));

			if (this.revocationLists != null && this.revocationLists.Count > 0)
				al.Add(new hvhvh(this.revocationLists, 1, ydwri.pundl));

			al.Add(new unizl(this.signers));
			writer.zdqgz(ydwri.ghauf, al);
		}
	}
}
