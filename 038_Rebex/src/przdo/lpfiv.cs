using CertificateCollection = Rebex.Security.Certificates.CertificateCollection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using ICertificateFinder = Rebex.Security.Cryptography.Pkcs.ICertificateFinder;
using KeyUsageCheckType = Rebex.Security.Cryptography.Pkcs.KeyUsageCheckType;
using ChunkedMemoryStream = idwzl.ChunkedMemoryStream;

namespace przdo
{
	/// <summary>
	/// Represents a CMS/PKCS #7 message, including a digital signatures and/or encrypted content. Use the <b>SignedCms</b> class to create messages that conform to the SyntaxVersion 3 format.
	/// </summary>
	public class jpfiv
		: ckohx
		, xhzls
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance should be handled like in an S/MIME message.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance emulates S/MIME behavior; otherwise, <c>false</c>.
		/// </value>
		public ICertificateFinder yplgz
		{
			get
			{
				return m_mode;
			}
			// Setting the same mode again does nothing. A new mode is applied to every signer
			// right away, using the current digest algorithms.
			set
			{
				if (m_mode == value)
					return;

				m_mode = value;

				using (nlulb coll = new nlulb(m_algorithmsAndCertificates.jfkgl))
				{
					using (IEnumerator<okfcb> signers = m_signers.ngktd())
					{
						while (signers.MoveNext())
							signers.Current.ggluh(coll, m_mode);
					}
				}
			}
		}

		[NonSerialized]
		
		private bool m_isEnveloped = false;

		[NonSerialized]
		
		private henaf m_version;

		[NonSerialized]
		
		private zrwow m_algorithmsAndCertificates;

		[NonSerialized]
		
		private ifcji m_signers;

		[NonSerialized]
		
		private slbgi m_encapsulatedContent;

		[NonSerialized]		
		
		private przdo.ltose m_contentType;

		[NonSerialized]
		
		private gjesq m_authenticatedAttributes;

		[NonSerialized]		
		
		private przdo.mklxp m_keepingInformation;

		[NonSerialized]
		
		private gjesq m_unauthenticatedAttributes;

		[NonSerialized]
		
		private iwlcz m_iv;

		[NonSerialized]
		
		private byte[] m_encoding;

		[NonSerialized]
		
		private bool m_isEncrypted;

		[NonSerialized]
		
		private ktqdy m_content;

		[NonSerialized]		
		
		private fyvfh m_context;

		[NonSerialized]
		
		private ICertificateFinder m_mode;

		[NonSerialized]
		
		private bool m_detached;

		[NonSerialized]
		
		private bool m_completeChain = false;

		/// <summary>
		/// Gets or sets a value determining whether the detached signature should be created. Default value is <c>true</c>.
		/// </summary>
		/// <value>
		///   <c>true</c> if detached signature should be created; otherwise, <c>false</c>.
		/// </value>
		public bool cogzn	
		{
			get
			{
				return this.m_detached;
			}
			set
			{
				this.m_detached = value;
			}
		}

		/// <summary>
		/// Gets or sets a value determining whether the signatures should valid complete chain of certificates bundled with the message. Default value is <c>false</c>.
		/// </summary>
		/// <value>
		///   <c>true</c> if signatures of this instance have to create valid chain of certificates; otherwise, <c>false</c>.
		/// </value>
		public bool ldsof
		{
			get
			{
				return this.m_completeChain;
			}
			set
			{
				this.m_completeChain = value;
			}
		}


		/// <summary>
		/// Gets a value indicating whether this instance contains detached signature.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance contains detached signature; otherwise, <c>false</c>.
		/// </value>
		public bool dnuxd
		{
			get
			{
				// Returns the detached state flag.
				return this.m_detached;
			}
		}

		/// <summary>
		/// Gets the list of object identifiers of signed attributes that have to be included into the signature.
		/// </summary>
		/// <value>
		/// A list of authenticated attributes that have to be included into the signature.
		/// </value>
		public przdo.gjesq fizcr
		{
			get
			{
				return this.m_authenticatedAttributes;
			}
		}

		/// <summary>
		/// Gets the list of object identifiers of unsigned attributes that have to be included into the signature.
		/// </summary>
		/// <value>
		/// A list of unauthenticated attributes that have to be included into the signature.
		/// </value>
		public przdo.gjesq dltik
		{
			get
			{
				return this.m_unauthenticatedAttributes;
			}
		}
		
		/// <summary>
		/// Gets a collection of digital signatures attached to the message.
		/// </summary>
		/// <value>
		/// A <see cref="CertificateCollection"/> object containing all signatures attached to the message.
		/// </value>
		public CertificateCollection hqtoc
		{
			get
			{
				return this.m_algorithmsAndCertificates.jfkgl;
			}
		}

		/// <summary>
		/// Gets a collection of certificates present in the message.
		/// </summary>
		/// <value>
		/// Certificates attached to the message.
		/// </value>
		public CertificateRevocationListCollection rgebf
		{
			get
			{
				return this.m_algorithmsAndCertificates.mgjvo;
			}
		}
		
		/// <summary>
		/// Gets a collection of <see cref="przdo.okfcb"/> objects representing signatures attached to the message.
		/// </summary>
		/// <value>
		/// A collection of Signatures attached to the message.
		/// </value>
		public przdo.ifcji hwjla
		{
			get
			{
				return this.m_signers;
			}
		}
		

		/// <summary>
		/// Gets or sets content of the message.
		/// </summary>
		/// <value>
		/// The content of the message.
		/// </value>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Content contains unsupported value.</exception>
		public ktqdy yysfd
		{
			get
			{
				ktqdy result = null;
				if (this.m_encapsulatedContent != null)
				{
					if (this.m_content == null)
						this.m_content = new ktqdy(this.m_encapsulatedContent.qahsa.exzla, this.m_encapsulatedContent.dodla());

					result = this.m_content;

				}

				return result;
			}
			// Replacing the content is allowed only while the message is not encrypted. The
			// content type identifier is kept.
			set
			{
				if (this.m_isEncrypted)
					throw new System.Security.Cryptography.CryptographicException(bg.ck(11598));

				this.m_content = value;
				przdo.ltose oid = this.m_encapsulatedContent.dkhhp;
				this.m_encapsulatedContent = new przdo.slbgi(this.m_content, oid);
			}
		}

		/// <summary>
		/// Gets the exchange or signature certificate used for content encryption.
		/// </summary>
		/// <value>
		/// The object identifier of certificate used for message encryption.
		/// </value>
		public przdo.ltose dnwra
		{
			get
			{
				if (this.m_encapsulatedContent == null || this.m_encapsulatedContent.dkhhp == null)
					return null;

				// A fresh copy of the content type is returned on each call, so callers cannot
				// change the stored value.
				this.m_contentType = this.m_encapsulatedContent.dkhhp.rfohl();

				return this.m_contentType;
			}
		}
		
		/// <summary>
		/// Returns <c>true</c> if one or more signatures attached to the message are counter-signatures.
		/// </summary>
		/// <value>
		/// Returns <c>true</c> if message contains counter-signature.
		/// </value>
		public bool krejk
		{
			get
			{
				using (IEnumerator<okfcb> signers = this.m_signers.ngktd())
				{
					while (signers.MoveNext())
					{
						if (signers.Current.wvbur)
							return true;
					}
				}

				return false;
			}
		}


		/// <summary>
		/// Returns <c>true</c> if one or more signatures attached to the message is valid.
		/// </summary>
		/// <returns>
		/// Returns <c>true</c> if message contains valid signature.
		/// </returns>
		public bool nfrso()
		{
			using (IEnumerator<okfcb> signers = this.m_signers.ngktd())
			{
				while (signers.MoveNext())
				{
					if (signers.Current.yhygd(this.m_detached))
						return true;
				}
			}

			return false;
		}

		
		/// <summary>
		/// Requires a cached encoding. Throws if none has been produced yet.
		/// </summary>
		internal int widcm()
		{
			if (this.m_encoding == null) 
				throw new System.InvalidOperationException(bg.ck(11535));

			return this.m_encoding.Length;
		}

		/// <summary>
		/// Returns the message encoded according to the ASN.1 Distinguished Encoding Rules (DER).
		/// </summary>
		/// <returns>
		/// A byte array containing the PKCS #7 message.
		/// </returns>
		/// <exception cref="System.InvalidOperationException">Not enough information for signing or encryption.</exception>
		public byte[] svklq()
		{
			
			// The first encoding found is cached. Later calls return it even if the signers
			// change.
			if (this.m_encoding != null) 
				return this.m_encoding;

			using (IEnumerator<okfcb> signers = this.m_signers.ngktd())
			{
				while (signers.MoveNext())
				{
					// Signers are asked in order, and the first one that gives a non-null encoding
					// wins.
					byte[] encoding = signers.Current.ptxxm(this.m_detached);
					if (encoding != null) 
					{
						this.m_encoding = encoding;
						return encoding;
					}
				}
			}

			return null;
		}

		
		/// <summary>
		/// Obtains the <see cref="T:System.Security.Cryptography.SymmetricAlgorithm"/> object used to encrypt or decrypt the message.
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.Security.Cryptography.SymmetricAlgorithm"/> object used to encrypt or decrypt the message.
		/// </returns>
		public System.Security.Cryptography.SymmetricAlgorithm owjxs()
		{
			rshtq secobj = this.ksbbm();
			if (secobj != null)
				return secobj.rqieg();

			return null;
		}

		/// <summary>
		/// Builds the security object from the cached encoding. Returns null when no encoding is
		/// available. For enveloped algorithms, the IV must be present, must not be empty, and its
		/// length must equal the length the algorithm expects before it is applied.
		/// </summary>
		internal rshtq ksbbm()
		{
			byte[] encoding = this.svklq();

			if (encoding == null)
				return null;

			if (this.m_encapsulatedContent == null) 
				throw new System.Security.Cryptography.CryptographicException(bg.ck(11565));

			rshtq env = this.m_encapsulatedContent.ojwon();
			env.ykccs(encoding);

			if (env.IsAead)
			{
				byte[] iv = this.m_iv != null ? this.m_iv.ihtaf : new byte[0];

				if (iv.Length == 0)
					throw new System.Security.Cryptography.CryptographicException(bg.ck(11725));

				if (iv.Length != env.wxgyu())
					throw new System.Security.Cryptography.CryptographicException(bg.ck(11773));

				env.gpoja(iv);
			}

			return env;

		}

		/// <summary>
		/// Computes the signature for all signatures attached to the message.
		/// </summary>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Padding is invalid or message was already signed.</exception>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Verification fails.</exception>
		public void lnfmj()
		{
			wcffg(KeyUsageCheckType.Cms);
		}

		internal void wcffg(KeyUsageCheckType usageCheck)
		{
			if (this.m_isEncrypted)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(11668));

			CheckSigners(usageCheck, true);

			ChunkedMemoryStream outstream = null;

			using (rshtq secobj = this.ksbbm())
			{
				if (secobj == null)
					throw new System.Security.Cryptography.CryptographicException(bg.ck(11706));

				// Before encryption, the enveloped attributes are refreshed: two entries are
				// removed, one is re-added with the current content value, and the list is sorted.
				// The DER-encoded result is kept as the raw bytes used during encryption and when
				// saving.
				if (this.m_isEnveloped && this.m_authenticatedAttributes.Count > 0)
				{
					this.m_authenticatedAttributes.llzgl(bg.ck(10841));
					this.m_authenticatedAttributes.llzgl(bg.ck(10866));
					this.m_authenticatedAttributes.Add(new przdo.vneac(new przdo.dyuiq(bg.ck(10841)), new byte[][]{new przdo.gqlkt(this.yysfd.xygmt).nrozr()}));
					this.m_authenticatedAttributes.chehy();

					byte[] keeping = przdo.qiytt.dznqq(this.m_authenticatedAttributes);

					this.m_keepingInformation = new mklxp(keeping);
				}


				if (secobj.IsAead)
				{
					// This branch is for algorithms that take the raw attribute bytes along with
					// the whole content in memory. The same bytes must be supplied again when
					// decrypting, or decryption will not match.
					Rebex.ArrayView<byte> keepingInfo = this.GetKeepingInformation();
					byte[] content = this.m_encapsulatedContent.dodla().fyldo();
					System.ArraySegment<byte> enc = secobj.iyatl((Rebex.ArrayView<byte>)content, keepingInfo);

					outstream = new ChunkedMemoryStream();
					outstream.Write(enc.Array, enc.Offset, enc.Count);
				}
				else
				{
					using (System.IO.Stream contentStream = this.m_encapsulatedContent.dodla().dwzat())
					{
						using (System.Security.Cryptography.ICryptoTransform cipher = secobj.flhlc())
							outstream = przdo.jpfiv.TransformStream(cipher, contentStream);
					}
				}
			}

			przdo.ltose oid = this.m_encapsulatedContent.dkhhp;

			this.m_encapsulatedContent = new przdo.slbgi(new przdo.ktqdy(outstream), oid);
			// The cached content wrapper is dropped so the content getter rebuilds it from the new
			// encapsulated content.
			this.m_content = null;

			// The flag is set only after the content has been replaced, so if encryption throws
			// the message stays in its unencrypted state.
			this.m_isEncrypted = true;
		}


		/// <summary>
		/// Decrypts the message.
		/// </summary>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Padding is invalid or message was already decrypted.</exception>
		public void tiaon()
		{
			ianzx(KeyUsageCheckType.Cms);
		}


		internal void ianzx(KeyUsageCheckType usageCheck)
		{
			if (!this.m_isEncrypted)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(10855));

			CheckSigners(usageCheck, false);

			ChunkedMemoryStream outstream = null;

			// The security object is created before the try block, so it is disposed even when the
			// null check or decryption throws.
			rshtq secobj = this.ksbbm();
			try
			{

				if (secobj == null)
					throw new System.Security.Cryptography.CryptographicException(bg.ck(11706));


				if (secobj.IsAead)
				{
					Rebex.ArrayView<byte> keepingInfo = this.GetKeepingInformation();
					byte[] content = this.m_encapsulatedContent.dodla().fyldo();
					System.ArraySegment<byte> enccontent = 
						secobj.ewmkx((Rebex.ArrayView<byte>)content, keepingInfo, null);

					outstream = new ChunkedMemoryStream();
					outstream.Write(enccontent.Array, enccontent.Offset, enccontent.Count);
				}
				else
				{
					using (System.IO.Stream contentStream = this.m_encapsulatedContent.dodla().dwzat())
					{
						using (System.Security.Cryptography.ICryptoTransform cipher = secobj.izeda())
							outstream = przdo.jpfiv.TransformStream(cipher, contentStream);
					}
				}
			}
			finally
			{
				if (secobj != null)
					((System.IDisposable)secobj).Dispose();
			}

			przdo.ltose oid = this.m_encapsulatedContent.dkhhp;

			this.m_encapsulatedContent = new przdo.slbgi(new przdo.ktqdy(outstream), oid);
			this.m_content = null;

			this.m_isEncrypted = false;

			// The raw attribute bytes belong only to the encrypted form and are cleared once the
			// content is plain.
			this.m_keepingInformation = null;
		}


		/// <summary>
		/// Checks the signers against the requested level. If no signer carries algorithm
		/// information the check passes. If at least one does, at least one of them must be
		/// acceptable, or the call throws.
		/// </summary>
		private void CheckSigners(KeyUsageCheckType level, bool encrypting)
		{
			Func<okfcb, vvfjp, bool> isAcceptable;

			switch(level)
			{
				case KeyUsageCheckType.NoCheck : 
					return;
				case KeyUsageCheckType.Cms : 
					isAcceptable = (signer, info) => signer.yfyku();
					break;
				case KeyUsageCheckType.SMime :
					isAcceptable = (signer, info) =>
					{
						if (!signer.yfyku())
							return false;

						string[] algorithms = info.bdzpt();
						if (algorithms == null)
							return true;

						// At this level the signer must be acceptable and either list no
						// algorithms or list one of the two accepted names.
						return bijxv.biepc<string>(algorithms, new string[] { bg.ck(11143), bg.ck(31211) }) >= 0;
					};
					break;
				default : 
				{
					throw new System.InvalidOperationException(bg.ck(10757));
				}
			}

			bool found = false;

			using (IEnumerator<okfcb> signers = this.m_signers.ngktd())
			{
				while (signers.MoveNext())
				{
					okfcb signer = signers.Current;
					przdo.vvfjp info = signer.fpcfc;

					if (info == null)
						continue;

					found = true;

					if (isAcceptable(signer, info))
						return;
				}
			}

			if (found)
				throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(10795), encrypting ? bg.ck(10897) : bg.ck(10986)));
		}

		
		
		private Rebex.ArrayView<byte> GetKeepingInformation()
		{
			return this.m_keepingInformation != null ? new Rebex.ArrayView<byte>(this.m_keepingInformation.jkawh) : Rebex.ArrayView<byte>.Empty;
		}

		/// <summary>
		/// Encrypts or decrypts a stream through a block transform in chunks of whole input blocks
		/// and returns the result in a new buffer. Every read that fills whole blocks goes through
		/// TransformBlock. The first read that ends mid-block, or returns nothing, is passed to
		/// TransformFinalBlock, so padding is applied or removed exactly once.
		/// </summary>
		private static ChunkedMemoryStream TransformStream(System.Security.Cryptography.ICryptoTransform cipher, System.IO.Stream contentStream)
		{
			// The chunk holds as many whole blocks as fit in 32768 bytes. With a 16-byte block
			// this is 2048 blocks, or 32768 bytes. With a 24-byte block it is 1365 blocks, or
			// 32760 bytes.
			int bufferSize = 32768 / cipher.InputBlockSize;

			byte[] bcontent = new byte[bufferSize*cipher.InputBlockSize];
			byte[] contentBuffer = new byte[bufferSize*cipher.OutputBlockSize];


			ChunkedMemoryStream memoryStream = new ChunkedMemoryStream();

			int count = urcik.gxpld(contentStream, bcontent, 0, bcontent.Length);

			int bytesRead = count;
			while (bytesRead != 0)
			{
				// A read that is a whole number of blocks is not treated as the end of the stream.
				// Only a short read or a zero read stops the loop. When the content length is an
				// exact multiple of the block size, the last read is zero and the final block is
				// empty.
				if ((bytesRead%cipher.InputBlockSize) == 0)//not at the end of stream - continue
				{
					int length = cipher.TransformBlock(bcontent, 0, bytesRead, contentBuffer, 0);
					memoryStream.Write(contentBuffer, 0, length);
					count = urcik.gxpld(contentStream, bcontent, 0, bcontent.Length);
				}
				else
				{
					
					break;
				}

				bytesRead = count;
			}

			contentBuffer = cipher.TransformFinalBlock(bcontent, 0, bytesRead);
			memoryStream.Write(contentBuffer, 0, contentBuffer.Length);

			return memoryStream;
		}

		
		/// <summary>
		/// Parses the saved raw attribute bytes back into a list. The first byte is overwritten in
		/// the shared array, so the stored bytes themselves change.
		/// </summary>
		private przdo.gjesq BuildAuthenticatedAttributes(bool sort)
		{
			przdo.gjesq attributes = new przdo.gjesq();
			przdo.mklxp keepin = this.m_keepingInformation;
			if (keepin != null)
			{
				byte[] data = this.m_keepingInformation.jkawh;
				// 49 is the DER SET OF tag. It replaces the context tag with which the bytes were
				// captured, so they can be parsed as a plain attribute set.
				data[0] = 49;

				fcgca.bktbh(attributes, data);
			}

			if (sort)
				attributes.chehy();

			return attributes;
		}

		void xhzls.egoam(ydwri tag, bool isConstructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);

			dyuiq contentType = this.m_context.dnrfc;
			if (contentType == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(10908));

			// Records whether the message is enveloped. This choice decides how the later elements
			// are laid out, so it is made from the content type before any child element is read.
			m_isEnveloped = contentType.coxkm == bg.ck(10943);
			m_iv = null;

			this.m_authenticatedAttributes = null;
			this.m_keepingInformation = null;
		}

		/// <summary>
		/// Gives the decoder the child object for each element. Indexes 0 to 3 are positional.
		/// Indexes from 65536 upward are tagged elements. In enveloped messages, tag 1 holds the
		/// raw authenticated attributes and tag 2 holds the unsigned attributes; otherwise tag 1
		/// holds the unsigned attributes. Null skips an element.
		/// </summary>
		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			switch(index)
			{
				case 0 : 
				{
					return this.m_version;
				}

				case 1 : 
				{
					return this.m_signers;
				}

				case 2 : 
				{
					this.m_encapsulatedContent = new slbgi();
					return this.m_encapsulatedContent;
				}

				case 3 : 
				{
					if (m_isEnveloped)
					{
						this.m_iv = new iwlcz();
						return this.m_iv;
					}

					return null;
				}

				case 65536 : 
				{
					return this.m_algorithmsAndCertificates;
				}

				case 65537 : 
				{
					if (m_isEnveloped)
					{
						this.m_keepingInformation = new mklxp();
						return this.m_keepingInformation;
					}
					else
						return new hvhvh(this.m_unauthenticatedAttributes, 1, ydwri.pundl);

				}

				case 65538 : 
				{
					if (m_isEnveloped)
						return new hvhvh(this.m_unauthenticatedAttributes, 2, ydwri.pundl);

					return null;
				}

				default : 
				{
					return null;
				}
			}
		}

		void xhzls.vszwr(byte[] data, int offset, int count)
		{

		}

		/// <summary>
		/// Runs after decoding. The encoder stores the encrypted flag in the sign of the version,
		/// so this reverses that step. A negative value v means the message was not encrypted and
		/// the real version is -1-v. For example, -4 gives version 3 and -1 gives version 0.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (this.m_encapsulatedContent == null) 
				throw new System.Security.Cryptography.CryptographicException(bg.ck(11098));

			int version = this.m_version.xdkqd();

			if (version < 0)
			{
				// Recovers the real version, which is always zero or more, so that later encoding
				// starts from a non-negative value again.
				version = -1-version;
				this.m_version = new henaf(version);
				this.m_isEncrypted = false;
			}
			else
			{
				this.m_isEncrypted = true;
			}

			// The attribute list is rebuilt from the stored raw bytes. It is sorted only when the
			// message is encrypted, matching the sorted order written during encryption.
			if (m_isEnveloped)
				this.m_authenticatedAttributes = this.BuildAuthenticatedAttributes(this.m_isEncrypted);

			using (nlulb coll = new nlulb(m_algorithmsAndCertificates.jfkgl))
			{
				using (IEnumerator<okfcb> signers = this.m_signers.ngktd())
				{
					while (signers.MoveNext())
					{
						okfcb sig = signers.Current;
						// Signers are attached to this message before their mode is applied,
						// because applying the mode uses the digest algorithm collection.
						sig.mosnk(this);
						sig.ggluh(coll, m_mode);
					}
				}
			}
		}		
		/// <summary>
		/// Writes the message as a constructed sequence. Enveloped messages always use version 0.
		/// When a signer flag is set the version is 3. Otherwise the version is 2 only if
		/// algorithms or certificates exist, unsigned attributes exist and some signer has a
		/// non-zero value; in every other case it is 0.
		/// </summary>
		void xhzls.xshbp(qiytt encoder)
		{
			int version;

			if (this.m_isEnveloped)
			{
				version = 0;
			}
			else if (this.m_signers.gbmef)
			{
				version = 3;
			}
			else if (this.m_algorithmsAndCertificates.grali || this.m_unauthenticatedAttributes.Count == 0)
			{
				version = 0;
			}
			else
			{
				version = 0;

				using (IEnumerator<okfcb> signers = this.m_signers.ngktd())
				{
					while (signers.MoveNext())
					{
						if (signers.Current.mxzig != 0)
						{
							version = 2;
							break;
						}
					}
				}
			}

			// Negative versions mark content that is not encrypted, so decoding can restore the
			// flag. For example, version 2 is written as -3 and version 0 as -1.
			if (!this.m_isEncrypted)
				version = -1-version;

			this.m_version = new henaf(version);
			ArrayList items = new ArrayList();
			items.Add(this.m_version);

			if (!this.m_algorithmsAndCertificates.grali)
				items.Add(new hvhvh(this.m_algorithmsAndCertificates, 0, ydwri.ghauf));

			//certificates

			items.Add(this.m_signers);


			//encrypted content
			items.Add(this.m_encapsulatedContent);

			if (m_isEnveloped)
			{
				//attributes

				if (m_keepingInformation != null)
				{
					items.Add(new hvhvh(m_keepingInformation, 1, ydwri.pundl));
				}
				else if (m_authenticatedAttributes.Count > 0)
				{
					byte[] keeping = qiytt.dznqq(this.m_authenticatedAttributes);

					items.Add(new hvhvh(new przdo.mklxp(keeping), 1, ydwri.pundl));
				}


				// In the enveloped layout the IV comes after the attributes under tag 1, and
				// unsigned attributes move to tag 2.
				items.Add(this.m_iv);

				if (this.m_unauthenticatedAttributes.Count > 0)
					items.Add(new hvhvh(this.m_unauthenticatedAttributes, 2, ydwri.pundl));

			}
			else
			{
				//unauthenticated attributes
				if (m_unauthenticatedAttributes.Count > 0)
					items.Add(new hvhvh(m_unauthenticatedAttributes, 1, ydwri.pundl));

			}


			encoder.zdqgz(ydwri.ghauf, items);

			
		}


		/// <summary>
		/// Clears all message state before decoding, so loaded data never mixes with the previous
		/// contents.
		/// </summary>
		private System.IO.Stream CreateDecoderStream()
		{
			this.Reset(null, null);
			return new fcgca(m_context){ulosu = true};
		}

		/// <summary>
		/// Initializes message within specified byte array.
		/// </summary>
		/// <param name="block">A byte array containing PKCS #7 message.</param>
		/// <exception cref="System.ArgumentNullException">Parameter <c>block</c> is <c>null</c>.</exception>
		public void wxnoe(byte[] block)
		{
			if (block == null)
				throw new System.ArgumentNullException(bg.ck(11025));

			System.IO.Stream input = this.CreateDecoderStream();
			input.Write(block, 0, block.Length);
			input.Close();
		}

		/// <summary>
		/// Returns the message encoded according to the ASN.1 Basic Encoding Rules (BER).
		/// </summary>
		/// <returns>
		/// A byte array containing the PKCS #7 message.
		/// </returns>
		public byte[] koeyw()
		{

			przdo.xxzpe mstream = new przdo.xxzpe();

			qqlmg(mstream);

			return mstream.hmvug();
		}

		
		/// <summary>
		/// Determines whether the specified byte array contains PKCS #7-compliant message.
		/// </summary>
		/// <param name="block">The byte array containing PKCS #7-compliant data.</param>
		/// <param name="offset">The starting point of PKCS #7-compliant data in the <c>block</c> array.</param>
		/// <param name="length">The length of PKCS #7-compliant data in the <c>block</c> array.</param>
		/// <returns>
		/// 	<c>true</c> if the specified byte array contains PKCS #7-compliant data; otherwise, <c>false</c>.
		/// </returns>
		public static bool cigdf(byte[] block, int offset, int length)
		{
			bool result = false;

			if (fcgca.kuwyu(block, offset, length))
			{
				fyvfh contextDecoded = new fyvfh(true);

				fcgca.qjbrq(contextDecoded, block, offset, length);

				// Returns true only when the block is well-formed and its decoded content type
				// matches the plain content type.
				if (contextDecoded.dnrfc.coxkm == bg.ck(11008))
					result = true;
			}
			return result;
		}


		/// <summary>
		/// Initializes the message with data loaded from the specified stream.
		/// </summary>
		/// <param name="input">A <see cref="System.IO.Stream"/> containing PKCS #7 data.</param>
		/// <exception cref="System.ArgumentNullException">Parameter <c>input</c> is <c>null</c>.</exception>
		public void sstmc(System.IO.Stream input)
		{
			if (input == null)
				throw new System.ArgumentNullException(bg.ck(23852));

			System.IO.Stream output = this.CreateDecoderStream();
			// The input is passed through a wrapping helper before being copied. Both streams are
			// closed afterwards, including the caller's input stream.
			output = ckohx.sikih(input, output, bg.ck(11061));
			input.CopyTo(output);
			output.Close();

			input.Close();
		}


		/// <summary>
		/// Save message into the specified stream.
		/// </summary>
		/// <param name="output">A <see cref="System.IO.Stream"/> object where the message will be encoded to.</param>
		/// <exception cref="System.ArgumentNullException">Parameter <c>output</c> is <c>null</c>.</exception>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Encoding contains unsupported value.</exception>
		/// <exception cref="System.Security.Cryptography.CryptographicException">There are underlying certificates missing.</exception>
		/// <exception cref="System.Security.Cryptography.CryptographicException">There is critical attribute missing.</exception>
		public void qqlmg(System.IO.Stream output)
		{
			// Saving requires the encrypted state. When a complete chain is requested, the context
			// is written between the encoder's extra start and end calls.
			if (output == null)
				throw new System.ArgumentNullException(bg.ck(24012));

			if (!this.m_isEncrypted)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(11065));

			bool seque = this.m_completeChain;
			przdo.qiytt encoder = new qiytt(output);
				
			if (seque)    
				encoder.dkvkm();

			encoder.gwvif(this.m_context);

			if (seque)
				encoder.rntko();

			encoder.gwniw();
		}


		private void Reset(fyvfh context, dyuiq contentType)
		{

			if (context == null)
			{
				context = new fyvfh((xhzls)this, przdo.ltzfv.rospz, contentType);
			}

			// Existing signers are detached from this message before the collection is replaced,
			// so they no longer refer to it.
			przdo.ifcji signers = this.m_signers;
			
			if (signers != null)
			{
				for (int i=0;i<m_signers.Count; i++)
				{
					przdo.okfcb signer = m_signers[i];

					signer.mosnk((przdo.jpfiv)null);
				}
			}

			
			this.m_version = new henaf(0);
			this.m_algorithmsAndCertificates = new przdo.zrwow();
			this.m_signers = new przdo.ifcji(this);
			this.m_encapsulatedContent = null;
			this.m_contentType = null;
			
			this.m_unauthenticatedAttributes = new przdo.gjesq();
			
			this.m_encoding = null;
			this.m_isEncrypted = false;
			this.m_content = null;
			
			this.m_context = context;
		}
		
		/// <summary>
		/// Create a deep copy of the current object.
		/// </summary>
		/// <returns>A new copy of the current object.</returns>
		public jpfiv lvlwh()
		{
			return new jpfiv(this);
		}
		
		/// <summary>
		/// Copy constructor. Algorithms and certificates are added by reference, while signers and
		/// attributes are copied through their own copy methods. The IV and the raw attribute bytes
		/// are shared with the source object, not duplicated.
		/// </summary>
		private jpfiv(jpfiv tocopy)
		{
			this.m_version = new henaf(0);

			this.m_context = new fyvfh((xhzls)this, przdo.ltzfv.rospz, tocopy.m_context.dnrfc);
			this.m_algorithmsAndCertificates = new przdo.zrwow();

			using (IEnumerator<vvfjp> algorithms = tocopy.m_algorithmsAndCertificates.jfkgl.ngktd())
			{
				while (algorithms.MoveNext())
					this.m_algorithmsAndCertificates.jfkgl.Add(algorithms.Current);
			}

			using (IEnumerator<CertificateRevocationList> certificates = tocopy.m_algorithmsAndCertificates.mgjvo.ngktd())
			{
				while (certificates.MoveNext())
					this.m_algorithmsAndCertificates.mgjvo.Add(certificates.Current);
			}

			this.m_signers = new ifcji(this);
			using (IEnumerator<okfcb> signers = tocopy.m_signers.ngktd())
			{
				while (signers.MoveNext())
					this.m_signers.Add(signers.Current.agjed());
			}

			if (tocopy.m_encapsulatedContent != null)
				this.m_encapsulatedContent = tocopy.m_encapsulatedContent.okfep();

			this.m_unauthenticatedAttributes = new przdo.gjesq();
			using (IEnumerator<vneac> unauthAttribs = tocopy.m_unauthenticatedAttributes.ngktd())
			{
				while (unauthAttribs.MoveNext())
					this.m_unauthenticatedAttributes.Add(unauthAttribs.Current.iszol());
			}

			if (tocopy.m_isEnveloped)
			{
				this.m_isEnveloped = true;
				this.m_iv = tocopy.m_iv;

				if (tocopy.m_keepingInformation != null)
				{
					this.m_keepingInformation = tocopy.m_keepingInformation;
					// When raw bytes exist, the attribute list is shared along with them so the
					// two stay consistent with each other.
					this.m_authenticatedAttributes = tocopy.m_authenticatedAttributes;
				}
				else
				{
					this.m_authenticatedAttributes = new przdo.gjesq();
					using (IEnumerator<vneac> authAttribs = tocopy.m_authenticatedAttributes.ngktd())
					{
						while (authAttribs.MoveNext())
							this.m_authenticatedAttributes.Add(authAttribs.Current.iszol());
					}

				}


			}

			// The cached encoding is cloned so that changing one message's array does not affect
			// the other.
			if (tocopy.m_encoding != null)
				this.m_encoding = (byte[])tocopy.m_encoding.Clone();

			this.m_isEncrypted = tocopy.m_isEncrypted;
			this.m_mode = tocopy.m_mode;
			this.m_detached = tocopy.m_detached;
			this.m_completeChain = tocopy.m_completeChain;

		}

		/// <summary>
		/// Initializes a new empty <see cref="jpfiv"/> object.
		/// </summary>
		public jpfiv()
			:this(null, null, 0)
		{
		}

		/// <summary>
		/// Initializes a new <see cref="jpfiv"/> class using elements from the specified <see cref="ktqdy"/> object.
		/// Using default values in case there is no selectable parameters.
		/// </summary>
		/// <param name="newContent">The new content.</param>
		public jpfiv(ktqdy newContent)
			: this(newContent, new przdo.dyuiq(bg.ck(1562)), 0)
		{
		}

		/// <summary>
		/// Initializes a new <see cref="jpfiv"/> class using elements from the specified <see cref="ktqdy"/> object.
		/// Using best encryption algorithm possible.
		/// </summary>
		/// <param name="newContent">The new content.</param>
		/// <param name="algorithm">The algorithm identifer.</param>
		/// <exception cref="System.Security.Cryptography.CryptographicException">
		/// Symmetric key for content encryption cannot be generated or encryption algorithm is not supported.
		/// </exception>
		public jpfiv(ktqdy newContent, przdo.dyuiq algorithm)
			: this(newContent, algorithm, 0)
		{
		}

		/// <summary>
		/// Initializes a new <see cref="jpfiv"/> class using elements from the specified <see cref="ktqdy"/> object.
		/// Using best encryption algorithm possible.
		/// </summary>
		/// <param name="newContent">The new content.</param>
		/// <param name="algOID">The algorithm identifer.</param>
		/// <param name="keySize">Size of the symmetric key in bits.</param>
		/// <exception cref="System.Security.Cryptography.CryptographicException">
		/// Symmetric key for content encryption cannot be generated or encryption algorithm is not supported.
		/// </exception>
		public jpfiv(
			ktqdy newContent, 
			przdo.dyuiq algOID, 
			int keySize)
		{
			this.m_detached = true;
			this.m_mode = unhqm.nqcwq;
			
			if (algOID == null)
				algOID = new przdo.dyuiq(bg.ck(1562));
			
			string algorithmOid = algOID.coxkm;

			using (przdo.rshtq enveloping = new przdo.rshtq(algorithmOid))
			{
				// The content type follows from the algorithm: enveloping algorithms produce the
				// enveloped type, and all other algorithms produce the plain content type.
				this.Reset(null, enveloping.IsAead ? (przdo.dyuiq)bg.ck(10943) : //this is enveloped content
				(przdo.dyuiq)bg.ck(11008));//this is content for signatures or encryption

				//nonsigned information
				if (newContent == null)
					newContent = new ktqdy();

				if (algorithmOid == bg.ck(1732))
				{
					// A custom key size is applied only for the one algorithm that accepts it, and
					// only when the size is positive.
					if (keySize > 0) 
						enveloping.pvsrv = keySize;
				}

				// The key and IV are generated before the enveloped branch. In that branch a fresh
				// random IV of the expected length is then generated, stored in the message and
				// set on the algorithm.
				enveloping.ltwft();//new random symmetric key
				enveloping.yvhth();//new random initialization vector

				//enveloping
				if (enveloping.IsAead)
				{
					// pkcs-7 envelope
					this.m_isEnveloped = true;
					this.m_authenticatedAttributes = new przdo.gjesq();
					byte[] iv = nlgdm.gpdqm(enveloping.wxgyu());

					this.m_iv = new przdo.iwlcz(iv);

					enveloping.gpoja(iv);
				}


				przdo.ltose tempoid = new przdo.ltose(enveloping);
				// The algorithm's encoding is cached here, so later encryption reuses this key.
				this.m_encoding = enveloping.hndhb();

				this.m_content = newContent;
				this.m_encapsulatedContent = new slbgi(this.m_content, tempoid);
			}
			
		}


		internal jpfiv(fyvfh context)
		{
			// The context must exist and must carry a content type.
			if (context == null) 
				throw new System.ArgumentNullException(bg.ck(11258));

			if (context.dnrfc == null)
				throw new System.ArgumentException(bg.ck(11243), bg.ck(11258));

			this.m_detached = true;
			this.m_mode = unhqm.nqcwq;
			this.Reset(context, null);
		}
	}

	internal class zrwow
		: xhzls
	{
		public CertificateCollection jfkgl
		{
			get
			{
				return m_digestAlgorithms;
			}
		}

		public CertificateRevocationListCollection mgjvo
		{
			get
			{
				return m_certificates;
			}
		}

		/// <summary>
		/// True when there are no digest algorithms and no certificates. In that case the element
		/// is left out when encoding.
		/// </summary>
		public bool grali
		{
			get
			{
				if (this.m_digestAlgorithms.Count > 0)
					return false;

				return this.m_certificates == null ? true : this.m_certificates.Count == 0;
			}
		}

		void xhzls.egoam(ydwri tag, bool isConstructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);

		}

		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			switch(index)
			{
				case 65536 : 
				{
					return new hvhvh(m_digestAlgorithms, 0, ydwri.pundl);
				}

				case 65537 : 
				{
					return new hvhvh(m_certificates, 1, ydwri.pundl);
				}
			default : 
			{
				break;
			}
			
			}

			return null;
		}

		void xhzls.vszwr(byte[] data, int offset, int count)
		{

		}

		void xhzls.qqtyr()
		{
		}

		void xhzls.xshbp(qiytt encoder)
		{
			ArrayList items = new ArrayList();

			if (m_digestAlgorithms != null && m_digestAlgorithms.Count > 0)
				items.Add(new hvhvh(m_digestAlgorithms, 0, ydwri.pundl));

			if (m_certificates != null && m_certificates.Count > 0)
				items.Add(new hvhvh(m_certificates, 1, ydwri.pundl));

			encoder.zdqgz(ydwri.ghauf, items);
		}

		private CertificateCollection m_digestAlgorithms = new CertificateCollection();

		private CertificateRevocationListCollection m_certificates = new CertificateRevocationListCollection();

	}
}
