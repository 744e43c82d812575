using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Certificates;

namespace Rebex.Net.Tls13.Tls13SecurityProviderCore
{
	/// <summary>
	/// Provides basic security operations for TLS13 protocol, such as server certificate retrieval and client certificate verification.
	/// It is intended to be used as another level of abstraction over existing algorithms.
	/// </summary>
	internal class Tls13SecurityProvider : vognw, otykf, IDisposable
	{
		#region Exception Messages

		private const string msgNoSignatureSpecified = "No signature specified.";
		private const string msgNoTranscriptHashSpecified = "No transcript hash specified.";
		private const string msgCertHasNoPrivateKey = "The certificate has no associated private key.";
		private const string msgUnknownKeyAlg = "The certificate has unknown key algorithm.";
		private const string msgCannotParseCertificateChain = "Cannot parse specified certificate chain.";
		private const string msgImplementationRequired = "Specific implementation required.";
		private const string msgSignatureAlgoMismatch = "Server and client have no common signature algorithm for CertificateVerify.";

		#endregion

		#region Verify Client/Signature Data
		
		/// <summary>
		/// Creates a certificate message from the given certificate chain according to the RFC 8446: https://tools.ietf.org/html/rfc8446#section-4.4.2.
		/// The certificate request context is checked with respect to the role.
		/// </summary>
		/// <param name="message">Certificate chain of the certificate message.</param>
		/// <param name="chainMode">Which parts of chain will be retrieved.</param>
		/// <param name="role">Role of participant in TLS 1.3 protocol.</param>
		/// <param name="certificateRequestContext">The certificate request context.</param>
		/// <returns>TLS certificate message.</returns>
		/// <seealso cref="RetrieveCertificateChain(CertificateChain, kofuu)"/>
		public virtual mjpdy VerifyCertificateMessage(CertificateChain message, kofuu chainMode, wotqy role, cvgth<byte> certificateRequestContext)
		{
			ThrowIfDisposed();

			// Only the client role (iutna) must supply a non-empty request context; the other role
			// (eumdn) may pass an empty one, and any other role value is rejected before any chain
			// work is done.
			if (role == wotqy.iutna)
			{
				if (!certificateRequestContext.fezlr)
					throw new ArgumentException(nameof(certificateRequestContext));
			}
			else if (role != wotqy.eumdn)
				throw new ArgumentOutOfRangeException(nameof(role));

			var parsedChain = RetrieveCertificateChain(message, chainMode);
			// The entries array built by RetrieveCertificateChain is wrapped as is, so the message
			// lists certificates in chain order with the leaf first.
			return new mjpdy(certificateRequestContext, (cvgth<pcizn>)parsedChain.xdvqa());
		}

		/// <summary>
		/// Get certificate entries of the certificate-chain according to the RFC https://tools.ietf.org/html/rfc8446#section-4.4.2.
		/// </summary>
		/// <param name="chain">Chain to retrieve the ordered certificate-list.</param>
		/// <param name="chainMode">Specifies whether to return the whole chain or chain without root certificate.</param>
		/// <returns>An ordered Certificate-list according to chainMode.</returns>
		public virtual cvgth<pcizn> RetrieveCertificateChain(CertificateChain chain, kofuu chainMode)
		{
			ThrowIfDisposed();

			if (chain == null)
				throw new ArgumentNullException(nameof(chain));

			// Every mode copies at least chain[0], so a chain without a leaf is refused here
			// rather than producing an empty certificate list.
			if (chain.LeafCertificate == null)
				throw new Tls13SemanticException("Chain doesn't contain Leaf certificate.");

			int totalCount;
			switch (chainMode)
			{
				case kofuu.ykfep: // Whole chain up to root certificate.
					// The root is assumed to be the last element and is dropped. Math.Max keeps at
					// least the leaf, so a one-certificate chain whose leaf is also the root still
					// yields one entry (1 - 1 = 0, raised to 1).
					totalCount = chain.RootCertificate == null ? chain.Count : Math.Max(1, chain.Count - 1);
					break;
				case kofuu.gdrre: // Leaf certificate only.
					totalCount = 1;
					break;
				case kofuu.dmvyr: // Whole certificate chain.
					totalCount = chain.Count;
					break;
				case kofuu.lncyq: // Whole certificate chain including root certificate.
					// This mode promises the root is sent, so a chain with no root fails instead
					// of quietly sending fewer certificates.
					if (chain.RootCertificate == null)
						throw new Tls13SemanticException("Chain doesn't contain Root certificate.");
					totalCount = chain.Count;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(chainMode));
			}

			// The array is sized to exactly totalCount, and the loop below fills it through the
			// container from index 0 up, so entries keep the chain order.
			var entries = new pcizn[totalCount];

			var identityContainer = ucsqt.gcoks<pcizn>(entries);
			for (var i = 0; i < totalCount; i++)
			{
				var entry = RetrieveCertificateEntry(chain[i]); // Convert to certificate entry.
				identityContainer.vmavg(entry);
			}
			return entries;
		}

		/// <summary>
		/// Get certificate entries of the whole certificate-chain.
		/// </summary>
		/// <param name="chain">Chain to retrieve the ordered certificate-list.</param>
		/// <returns>An ordered Certificate-list.</returns>
		public virtual cvgth<pcizn> RetrieveCertificateChain(CertificateChain chain)
		{
			return RetrieveCertificateChain(chain, kofuu.dmvyr);
		}

		/// <summary>
		/// Retrieves the certificate chain from X509 certificate entries according to RFC RFC 8446: https://tools.ietf.org/html/rfc8446#section-4.4.2.
		/// </summary>
		/// <param name="certificateEntries">The certificate entries.</param>
		/// <returns>Certificate chain.</returns>
		public virtual ugmod<CertificateChain> RetrieveCertificateChain(cvgth<pcizn> certificateEntries)
		{
			ThrowIfDisposed();

			// An empty list yields an empty result rather than an empty chain, so callers can tell
			// that no certificate was sent.
			if (certificateEntries.fezlr)
				return ugmod<CertificateChain>.jjkjs;

			var certificateList = new CertificateChain();
			using (var enumerator = certificateEntries.udbkx())
			{
				while (enumerator.MoveNext())
				{
					var entry = enumerator.Current;
					switch (entry.jccpu)
					{
						case hqetc.bxtzr: //X509
							try
							{
								var certificate = new Certificate(entry.jygfd.xgotk()); // Contains Asn decoding - for all certificates.
								certificateList.Add(certificate);
							}
							catch (CertificateException)
							{
								// A certificate that cannot be decoded makes the whole result
								// empty, not partial. Any other failure is raised as a syntax
								// error instead.
								return ugmod<CertificateChain>.jjkjs;
							}
							catch (Exception e)
							{
								throw new Tls13SyntaxException(msgCannotParseCertificateChain, e);
							}

							break;
						case hqetc.bbglu:
							// Only X.509 entries are accepted. A raw public key entry aborts the
							// handshake with a specific alert code rather than the default one.
							throw CreateHandshakeException("Raw public key format is not supported.", xsxdj.fishr);
						default:
							throw new ArgumentOutOfRangeException("CertificateEntry.Type");
					}
				}
			}
			return (ugmod<CertificateChain>)certificateList;
		}

		/// <summary>
		/// Verifies the verification-signature using the provided certificate according to RFC RFC 8446: https://tools.ietf.org/html/rfc8446#section-4.4.3.
		/// Transcript-Hash and signing context are combined by this method.
		/// </summary>
		/// <param name="cert">Client or server certificate.</param>
		/// <param name="message">Certificate-verify message.</param>
		/// <param name="tls13Sign">SignatureScheme used for signing and verification. This is needed to infer the correct signing algorithm.</param>
		/// <param name="transcriptHash">Transcript hash of ClientHello..[Certificate].</param>
		/// <param name="role">Role of participant in TLS 1.3 protocol.</param>
		/// <returns>True if verification succeeded, false otherwise.</returns>
		public virtual bool VerifyCertificateVerifySignature(Certificate cert, cvgth<byte> message, algat tls13Sign, cvgth<byte> transcriptHash, wotqy role)
		{
			#region Input validation

			ThrowIfDisposed();

			if (cert == null)
				throw new ArgumentNullException(nameof(cert));

			if (message.fezlr)
				throw new Tls13SemanticException(msgNoSignatureSpecified);

			if (transcriptHash.fezlr)
				throw new Tls13SemanticException(msgNoTranscriptHashSpecified);

			#endregion

			// The scheme the peer chose must be one its certificate key can produce. This check
			// passes false so an unknown key type gives false instead of throwing. Without it, a
			// scheme for a different key type could reach VerifyMessage.
			if (!GetSignatureAlgorithmsFromCertificate(cert, false).Any(alg => alg == tls13Sign))
				return false;

			/* Verification:
			 * 1) Certificate - where public key exists.
			 * 3) Alg. - RSA(MGF1, SHA256), Ecdsa(nistP256 or other nist curve), Ed25519.
			 * 4) Signed data --
			  *     Define a string that consists of 64 bytes filled with 0x20.
			  *     Follow it with the ASCII string "TLS 1.3, client CertificateVerify"
			  *		    or "TLS 1.3, server CertificateVerify".
			  *     Follow this with the content to be signed
			 */
			byte[] context;
			// The peer signed with the opposite role's context string. When this side is eumdn,
			// the peer's signature uses xjpof, and SignCertificate uses the mirror mapping.
			// Swapping either mapping makes every signature check fail.
			switch (role)
			{
				case wotqy.eumdn:
					context = xjpof;
					break;
				case wotqy.iutna:
					context = qasic;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(role));
			}
			// Signed data is the context (64 spaces, a label and a trailing zero byte) followed by
			// the transcript hash. With a 32-byte hash that is 98 + 32 = 130 bytes.
			var signedData = new byte[context.Length + transcriptHash.adlty];
			Buffer.BlockCopy(context, 0, signedData, 0, context.Length);
			// Copies only the hash's own segment (offset dtxma, length adlty) of the underlying
			// buffer, not the whole buffer.
			Buffer.BlockCopy(transcriptHash.jipoq, transcriptHash.dtxma, signedData, context.Length, transcriptHash.adlty);
			var sigParam = new Rebex.Security.Cryptography.SignatureParameters
			{
				Format = GetSignatureFormat(tls13Sign),
				HashAlgorithm = GetHashAlgorithm(tls13Sign),
				PaddingScheme = GetSignatureParam(tls13Sign)
			};
			return cert.VerifyMessage(signedData, message.xgotk(), sigParam);
		}

		#endregion

		#region Sign Data

        /// <summary>
        /// Signs the handshake verify data using the certificate's private key according to RFC RFC 8446: https://tools.ietf.org/html/rfc8446#section-4.4.3.
        /// Transcript-Hash and signing context are combined by this method.
        /// </summary>
        /// <param name="cert">Client or server certificate.</param>
        /// <param name="tls13Algorithms">Supported algorithms. The first algorithm of the certificate that is also supported is used.</param>
        /// <param name="transcriptHash">Transcript hash of ClientHello..[Certificate].</param>
        /// <param name="role">Role of participant in TLS 1.3 protocol.</param>
        /// <returns>Certificate-verify message according to the RFC RFC 8446: https://tools.ietf.org/html/rfc8446#section-4.4.3.</returns>
        /// <exception cref="Tls13SemanticException"><paramref name="cert"/> has no private key, <paramref name="transcriptHash"/> is empty or no common signing algorithm found.</exception>
        public virtual ppvxt SignCertificate(Certificate cert, IEnumerable<algat> tls13Algorithms, cvgth<byte> transcriptHash, wotqy role)
        {
	        ThrowIfDisposed();

	        if (cert == null)
		        throw new ArgumentNullException(nameof(cert));

	        if (transcriptHash.fezlr)
		        throw new Tls13SemanticException(msgNoTranscriptHashSpecified);

	        if (!cert.HasPrivateKey())
		        throw new Tls13SemanticException(msgCertHasNoPrivateKey);

	        // Find common signing algorithm
	        var signerTlsAlgorithm = GetSignatureAlgorithmsFromCertificate(cert, true)
		        .Intersect(tls13Algorithms).FirstOrDefault();
	        // If nothing matches, FirstOrDefault returns the default value 0, which is treated as
	        // "no common scheme".
	        if ((ushort) signerTlsAlgorithm == 0)
		        throw new Tls13SemanticException(msgSignatureAlgoMismatch);

	        byte[] context;
	        // This side signs with its own role's context, the mirror of the choice made in
	        // VerifyCertificateVerifySignature.
	        switch (role)
	        {
		        case wotqy.eumdn:
			        context = qasic;
			        break;
		        case wotqy.iutna:
			        context = xjpof;
			        break;
		        default:
			        throw new ArgumentOutOfRangeException(nameof(role));
	        }
	        var dataToSign = new byte[context.Length + transcriptHash.adlty];
	        Buffer.BlockCopy(context, 0, dataToSign, 0, context.Length);
	        Buffer.BlockCopy(transcriptHash.jipoq, transcriptHash.dtxma, dataToSign, context.Length, transcriptHash.adlty);
	        var sigParam = new Rebex.Security.Cryptography.SignatureParameters
	        {
		        Format = GetSignatureFormat(signerTlsAlgorithm),
		        HashAlgorithm = GetHashAlgorithm(signerTlsAlgorithm),
		        PaddingScheme = GetSignatureParam(signerTlsAlgorithm)
	        };

	        var sig = cert.SignMessage(dataToSign, sigParam);
	        return new ppvxt(sig, signerTlsAlgorithm);
        }

		#endregion

		#region Client Certificate Auth.

		/// <summary>
		/// These members throw unless a derived class overrides them.
		/// </summary>
		public virtual TlsCertificateAcceptance VerifyClientAuthCertificateChainOS(CertificateChain chain, xnmmd tls13Message)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(msgImplementationRequired);
		}

		public virtual cvgth<DistinguishedName> GetAcceptedCertificateAuthorities(xnmmd message)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(msgImplementationRequired);
		}
		public virtual ugmod<CertificateChain> SelectCertificateChain(cvgth<DistinguishedName> acceptedIssuers)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(msgImplementationRequired);
		}
		public virtual ugmod<CertificateChain> SelectClientAuthenticationCertificate(cvgth<CertificateChain> clientAvailableCerts, cvgth<algat> tls13Sign, cvgth<algat> oidsSupported)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(msgImplementationRequired);
		}

		#endregion
		
		#region Helper Methods

		/// <summary>
		/// Checks whether the given signature algorithm is supported.
		/// </summary>
		/// <param name="signatureAlgorithm">The signature algorithm.</param>
		/// <returns>true if the given signature algorithm is supported.</returns>
		public virtual bool IsSignatureAlgorithmSupported(algat signatureAlgorithm)
		{
			// A scheme counts as supported if it is listed in AllSupportedAlgorithms, even when
			// GetSignatureFormat would reject it.
			return AllSupportedAlgorithms.Any(alg => alg == signatureAlgorithm);
		}

		/// <summary>
		/// Checks whether the leaf certificate of the chain can be used with the given algorithm.
		/// </summary>
		/// <param name="chain">Chain to use.</param>
		/// <param name="tls13Alg">Supported algorithm by TLS1.3</param>
		/// <returns>true if the given algorithm can be used.</returns>
		public virtual bool ObtainSignatureAlgorithmMatch(CertificateChain chain, algat tls13Alg)
		{
			// Passing true means a leaf with an unknown or RSASSA-PSS key throws a handshake
			// exception instead of returning false.
			var sig = GetSignatureAlgorithmsFromCertificate(chain.LeafCertificate, true);
			return sig.Any(i => i == tls13Alg);
		}

		#endregion

		#region Disposable

		/// <summary>
		/// Releases all resources used by this <see cref="Tls13SecurityProvider"/>.
		/// </summary>
		public void Dispose()
		{
			// Repeated calls are no-ops, so Dispose(bool) runs at most once.
			if (_disposed) return;
			Dispose(true);
			_disposed = true;
		}

		/// <summary>
		/// Releases all resources used by this <see cref="Tls13SecurityProvider"/> and optionally
		/// releases the managed resources.
		/// </summary>
		/// <param name="releaseManagedResources">If set to <c>true</c>, managed resources are released as well.</param>
		protected virtual void Dispose(bool releaseManagedResources)
		{
			// Used to release managed resources
		}

		/// <summary>
		/// Throws an exception if this <see cref="Tls13SecurityProvider"/> has been disposed.<br/>
		/// This method should be called from every method that should not be called after the object has been disposed.
		/// </summary>
		protected void ThrowIfDisposed()
		{
			// Every public operation calls this first, so a disposed provider fails immediately.
			if (_disposed)
				izgcz.cdzli(GetType());
		}

		#endregion

		#region TLS13 Signing extensions

		/// <summary>
		/// Returns parameter for signature format according to the signature scheme.
		/// </summary>
		/// <param name="algorithm">TLS 1.3 SignatureScheme.</param>
		/// <returns>SignatureFormat parameter for the signing method.</returns>
		private static Rebex.Security.Cryptography.SignatureFormat GetSignatureFormat(algat algorithm)
		{
			// Ed25519 and ML-DSA schemes (fqjyp, fmskj, rhjxc, yvkxa) use the Raw format. All RSA
			// and ECDSA schemes use Pkcs. These three switches must list the same schemes, or
			// signing fails part way through building its parameters.
			switch (algorithm)
			{
				case algat.urcsg:
				case algat.yymuc:
				case algat.pvqjq:
				case algat.bhzvu:
				case algat.faguf:
				case algat.snxqr:
				case algat.ousbe:
				case algat.orxyk:
				case algat.brfxa:
				case algat.pdctw:
				case algat.zqgod:
				case algat.hwmap:
				case algat.mvdnb:
				case algat.xgwsy:
				case algat.esfhv:
				case algat.fnkro:
				case algat.diftr:
					return Rebex.Security.Cryptography.SignatureFormat.Pkcs;
				case algat.fqjyp:
				case algat.fmskj:
				case algat.rhjxc:
				case algat.yvkxa:
					return Rebex.Security.Cryptography.SignatureFormat.Raw;
				case algat.vovcg:
					throw CreateHandshakeException("ED448 algorithm is not supported.");
				default:
					throw new ArgumentOutOfRangeException(nameof(algorithm));
			}
		}

		/// <summary>
		/// Returns padding scheme for the signature scheme.
		/// </summary>
		/// <param name="algorithm">The signature scheme.</param>
		/// <returns>PaddingScheme parameter for the signing method</returns>
		private static Rebex.Security.Cryptography.SignaturePaddingScheme GetSignatureParam(algat algorithm)
		{
			switch (algorithm)
			{
				case algat.urcsg:
				case algat.pvqjq:
				case algat.faguf:
				case algat.ousbe:
					return Rebex.Security.Cryptography.SignaturePaddingScheme.Pss;
				case algat.yymuc:
				case algat.bhzvu:
				case algat.snxqr:
				case algat.orxyk:
				case algat.fqjyp:
				case algat.esfhv:
				case algat.fnkro:
				case algat.diftr:
				case algat.fmskj:
				case algat.rhjxc:
				case algat.yvkxa:
					// For ECDSA, Ed25519 and ML-DSA the padding is left at its default value.
					return default(Rebex.Security.Cryptography.SignaturePaddingScheme);
				case algat.vovcg:
					throw CreateHandshakeException("ED448 algorithm is not supported.");
				case algat.brfxa:
				case algat.pdctw:
				case algat.zqgod:

				case algat.hwmap:
				case algat.mvdnb:
				case algat.xgwsy:
					return Rebex.Security.Cryptography.SignaturePaddingScheme.Pss;
				default:
					throw new ArgumentOutOfRangeException(nameof(algorithm));
			}
		}

		/// <summary>
		/// Returns hash algorithm according to the passed signature scheme.
		/// </summary>
		/// <param name="algorithm">The signature scheme.</param>
		/// <returns>Specific HashAlg algorithm for the selected signature scheme.</returns>
		private static Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithm(algat algorithm)
		{
			switch (algorithm)
			{
				case algat.urcsg:
				case algat.yymuc:
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
				case algat.pvqjq:
				case algat.bhzvu:
				case algat.brfxa:
				case algat.hwmap:
				case algat.esfhv:
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				case algat.faguf:
				case algat.snxqr:
				case algat.pdctw:
				case algat.mvdnb:
				case algat.fnkro:
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
				case algat.ousbe:
				case algat.orxyk:
				case algat.zqgod:
				case algat.xgwsy:
				case algat.diftr:
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				case algat.fqjyp:
					// Ed25519 is mapped to SHA-512 here.
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				case algat.fmskj:
				case algat.rhjxc:
				case algat.yvkxa:
					// ML-DSA schemes get the default hash id.
					return default(Rebex.Security.Cryptography.HashingAlgorithmId);
				case algat.vovcg:
					throw CreateHandshakeException("ED448 algorithm is not supported.");
				default:
					throw new ArgumentOutOfRangeException(nameof(algorithm));
			}
		}

		#endregion

		#region Crafting messages

		/// <summary>
		/// Creates certificate entry from given certificate for Client and Server Certificate message.
		/// </summary>
		/// <param name="certificate">Certificate to convert.</param>
		/// <returns>Fabricated certificate entry.</returns>
		private static pcizn RetrieveCertificateEntry(Certificate certificate)
		{
			// The entry has an empty per-certificate extension list and carries the DER bytes of
			// the certificate.
			var certificateEntry = new pcizn(
				hqetc.bxtzr,
				cvgth<byte>.ikpqp,
				(cvgth<byte>) certificate.GetRawCertData(),
				pgtzl.xzrxn);
			return certificateEntry;
		}

		private static Tls13HandshakeException CreateHandshakeException(string msg)
		{
			// The single-argument overload always uses the luugi alert code. Use the other
			// overload when a different alert is required.
			return CreateHandshakeException(msg, xsxdj.luugi);
		}

		private static Tls13HandshakeException CreateHandshakeException(string msg, xsxdj errCode)
		{
			return new Tls13HandshakeException(msg, (ugmod<ojpgp>)
				new ojpgp(whbdq.Fatal, errCode));
		}

		private static string GetPublicKeyAlgorithmOid(Certificate certificate)
		{
			return certificate.qvtlj().Oid.Value;
		}

		private static string GetPublicKeyParameterOid(Certificate certificate)
		{
			var binary = certificate.qvtlj();
			return hmtru.yhrfs(binary);
		}

		private static string GetSignatureAlgorithmOid(Certificate certificate)
		{
			return certificate.eapcq().Oid.Value;
		}

		private static string GetSignatureParameterOid(Certificate certificate)
		{
			var binary = certificate.eapcq();
			return hmtru.yhrfs(binary);
		}
		

		protected static algat[] GetSignatureAlgorithmsFromCertificate(Certificate leafCert, bool throwException)
		{
			//id-ecPublicKey
			var pubKeyAlgId = GetPublicKeyAlgorithmOid(leafCert); // 1.2.840.10045.2.1 or 1.2.840.113549.1.1.1 or 1.2.840.113549.1.1.10 (http://oid-info.com/get/1.2.840.113549.1.1.10)
			// Only the leaf's key type and curve decide the candidate schemes; the certificate's
			// own signature algorithm does not.
			switch (pubKeyAlgId)
			{
				case "1.2.840.10045.2.1": //EC
					switch (GetPublicKeyParameterOid(leafCert))
					{
						case "1.2.840.10045.3.1.7": return Secp256r1Algorithms; //OidSECP256R1. SigAlg OidECDSAWithSHA256 only.
						case "1.3.132.0.34": return Secp384r1Algorithms; //OidSECP384R1. SigAlg OidECDSAWithSHA384 only.
						case "1.3.132.0.35": return Secp521r1Algorithms; //OidSECP521R1
						case "1.3.36.3.3.2.8.1.1.7": return BrainpoolP256r1Algorithms; // oidBrainpool256r1
						case "1.3.36.3.3.2.8.1.1.11": return BrainpoolP384r1Algorithms; // oidBrainpool384r1
						case "1.3.36.3.3.2.8.1.1.13": return BrainpoolP512r1Algorithms; // oidBrainpool512r1
						// An EC key on any other curve yields NoAlgorithms even when
						// throwException is true.
						default: return NoAlgorithms;
					}
				case "1.2.840.113549.1.1.1": return RsaAlgorithms; // RSA - 1.2.840.113549.1.1.1
				case "1.2.840.113549.1.1.10": // RSAPSS.
					// A key with the RSASSA-PSS OID is refused in signing, even though
					// RsaPssAlgorithms exists; with false it yields NoAlgorithms.
					if (throwException)
						throw CreateHandshakeException("Certificate has RSASSA-PSS key, which is not supported yet.");
					return NoAlgorithms;
				case "1.3.101.112": return Ed25519Algorithms; //Ed25519
				case "2.16.840.1.101.3.4.3.17": return MlDsa44Algorithms;
				case "2.16.840.1.101.3.4.3.18": return MlDsa65Algorithms;
				case "2.16.840.1.101.3.4.3.19": return MlDsa87Algorithms;
				default:
					if (throwException)
						throw CreateHandshakeException(msgUnknownKeyAlg);
					return NoAlgorithms;
			}
		}

		public static algat GetVerificationSignatureScheme(CertificateChain chain, int index)
		{
			var destCert = chain[index];
			// A certificate flagged qiiam is treated as its own issuer. Otherwise the issuer is
			// the next element, or null if this is the last one.
			var issuerCert = destCert.qiiam ? destCert : index + 1 < chain.Count ? chain[index + 1] : null;

			var sigAlgId = GetSignatureAlgorithmOid(destCert);
			switch (sigAlgId)
			{
				// X509
				//Ed25519
				case "1.3.101.112": return algat.fqjyp;
				// EC
				case "1.2.840.10045.4.1": return algat.yymuc; //< Historic.
				case "1.2.840.10045.4.3.2": // SHA256
				case "1.2.840.10045.4.3.3": // SHA384
				case "1.2.840.10045.4.3.4": // SHA512
					var pubKeyCurve = GetSignatureParameterOid(destCert); // 1.2.840.10045.3.1.7; 1.3.132.0.34; 1.3.132.0.35;
					switch (pubKeyCurve) // 1.2.840.10045.3.1.7; 1.3.132.0.34; 1.3.132.0.35;
					{
						case "1.2.840.10045.3.1.7": return algat.bhzvu;
						case "1.3.132.0.34": return algat.snxqr;
						case "1.3.132.0.35": return algat.orxyk;
						case "1.3.36.3.3.2.8.1.1.7": return algat.esfhv;
						case "1.3.36.3.3.2.8.1.1.11": return algat.fnkro;
						case "1.3.36.3.3.2.8.1.1.13": return algat.diftr;
					}
					// is dependent to issuer key
					if (pubKeyCurve == null && issuerCert != null)
					{
						// FALLBACK TO ISSUERs PUBKEY!! 
						switch (GetPublicKeyParameterOid(issuerCert)) // Fallback to root cert
						{
							case "1.2.840.10045.3.1.7": return algat.bhzvu;
							case "1.3.132.0.34": return algat.snxqr;
							case "1.3.132.0.35": return algat.orxyk;
							case "1.3.36.3.3.2.8.1.1.7": return algat.esfhv;
							case "1.3.36.3.3.2.8.1.1.11": return algat.fnkro;
							case "1.3.36.3.3.2.8.1.1.13": return algat.diftr;
						}
					}

					// Issuer is required for validation
					break;

				// RSA
				case "1.2.840.113549.1.1.5": return algat.urcsg;
				case "1.2.840.113549.1.1.11": return algat.pvqjq;
				case "1.2.840.113549.1.1.12": return algat.faguf;
				case "1.2.840.113549.1.1.13": return algat.ousbe;
				// RSA PSS
				case "1.2.840.113549.1.1.10":
					// The PSS scheme depends on the issuer's key OID: an RSASSA-PSS issuer key
					// gives the pss_pss schemes, and any other issuer gives the rsae schemes.
					if (issuerCert != null && GetPublicKeyAlgorithmOid(issuerCert) == "1.2.840.113549.1.1.10")
					{
						switch (destCert.GetSignatureHashAlgorithm())
						{
							case SignatureHashAlgorithm.SHA256:
								return algat.hwmap; // RsaSsaPssSha256
							case SignatureHashAlgorithm.SHA384:
								return algat.mvdnb; // RsaSsaPssSha384
							case SignatureHashAlgorithm.SHA512:
								return algat.xgwsy; // RsaSsaPssSha512
						}

						// An RSASSA-PSS issuer key with a hash other than SHA-256, SHA-384 or
						// SHA-512 yields rmhnu.
						return algat.rmhnu;
					}

					switch (destCert.GetSignatureHashAlgorithm())
					{
						case SignatureHashAlgorithm.SHA256:
							return algat.brfxa; // Rsa_pss_rsae_sha256
						case SignatureHashAlgorithm.SHA384:
							return algat.pdctw; // Rsa_pss_rsae_sha384
						case SignatureHashAlgorithm.SHA512:
							return algat.zqgod; // Rsa_pss_rsae_sha512
					}

					break;
				case "2.16.840.1.101.3.4.3.17": return algat.fmskj;
				case "2.16.840.1.101.3.4.3.18": return algat.rhjxc;
				case "2.16.840.1.101.3.4.3.19": return algat.yvkxa;
				default:
					return algat.rmhnu;
			}

			return algat.rmhnu;
		}

		protected static bool IsSha1Scheme(algat sigScheme)
		{
			if (sigScheme == algat.urcsg || sigScheme == algat.yymuc)
				return true;
			return false;
		}

		#endregion
		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13SecurityProvider"/> class.
		/// </summary>
		public Tls13SecurityProvider()
		{
		}

		#region Algorithms Verification Lookup Tables

		/// <summary>
		/// The array includes vovcg, so IsSignatureAlgorithmSupported reports it as supported, but
		/// the lookup methods above throw for it.
		/// </summary>
		private static readonly algat[] AllSupportedAlgorithms = new[]
		{
			algat.bhzvu, algat.snxqr, algat.orxyk, algat.esfhv, algat.fnkro, algat.diftr,
			algat.brfxa, algat.pdctw, algat.zqgod, algat.hwmap, algat.mvdnb, algat.xgwsy, algat.fqjyp, algat.vovcg,
			algat.fmskj, algat.rhjxc, algat.yvkxa
		};

		private static readonly algat[] RsaAlgorithms = {algat.brfxa, algat.pdctw, algat.zqgod};
		private static readonly algat[] RsaPssAlgorithms = {algat.hwmap, algat.mvdnb, algat.xgwsy};
		private static readonly algat[] Secp256r1Algorithms = {algat.bhzvu};
		private static readonly algat[] Secp384r1Algorithms = {algat.snxqr};
		private static readonly algat[] Secp521r1Algorithms = {algat.orxyk};
		private static readonly algat[] BrainpoolP256r1Algorithms = {algat.esfhv};
		private static readonly algat[] BrainpoolP384r1Algorithms = {algat.fnkro};
		private static readonly algat[] BrainpoolP512r1Algorithms = {algat.diftr};
		private static readonly algat[] Ed25519Algorithms = {algat.fqjyp};
		private static readonly algat[] MlDsa44Algorithms = {algat.fmskj};
		private static readonly algat[] MlDsa65Algorithms = {algat.rhjxc};
		private static readonly algat[] MlDsa87Algorithms = {algat.yvkxa};
		/// <summary>
		/// NoAlgorithms has one element, the default value 0, not zero elements. Intersect can
		/// therefore return 0, which SignCertificate treats as no match, and Any checks compare
		/// against 0.
		/// </summary>
		public static readonly algat[] NoAlgorithms = new algat[1];

		#endregion

		private bool _disposed;

		// TLS 1.3 static strings used in context of verify message.
		private static readonly byte[] xjpof = {
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			84, 76, 83, 32, 49, 46, 51, 44, 32, 115, 101, 114, 118, 101, 114, 32,
			67, 101, 114, 116, 105, 102, 105, 99, 97, 116, 101, 86, 101, 114, 105, 102,
			121, 0
		};

		private static readonly byte[] qasic = {
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
			84, 76, 83, 32, 49, 46, 51, 44, 32, 99, 108, 105, 101, 110, 116, 32,
			67, 101, 114, 116, 105, 102, 105, 99, 97, 116, 101, 86, 101, 114, 105, 102,
			121, 0
		};
	}
}
