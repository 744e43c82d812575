/*
 * Turns certificate chains into TLS 1.3 Certificate message entries and back, and signs or checks
 * CertificateVerify data with a certificate's key. Signing and checking both first map the
 * certificate's public key to the signature schemes it can serve, through GetSignatureSchemes.
 * They then build the signed bytes as a role-specific prefix followed by the transcript hash.
 * Finally they turn the chosen scheme into format, hash and padding settings through three static
 * switches. GetCertificateSignatureScheme works separately from each certificate's own signature
 * algorithm, and looks at its issuer in the chain when the curve or key type is needed. Every
 * public instance method except IsSupported and IsSupportedByChain checks for disposal first.
 */
using Rebex.Net.Tls13.State;
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using CertificateException = Rebex.Security.Certificates.CertificateException;
using SignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;

namespace Rebex.Net.Tls13.Codecs
{
	/// <summary>
	/// Writes and reads TLS 1.3 certificate chains and creates and verifies CertificateVerify signatures.
	/// </summary>
	internal class RudimentaryTls13CodecProvider : Tls13CodecProviderBase, ITls13Codec, IDisposable
	{
		/// <summary>
		/// Messages for the exceptions raised below; NotImplementedMessage is the one thrown by the
		/// selection and validation members.
		/// </summary>
		private const string NoSignatureSpecifiedMessage = "No signature specified.";
		private const string NoTranscriptHashSpecifiedMessage = "No transcript hash specified.";
		private const string CertificateHasNoPrivateKeyMessage = "The certificate has no associated private key.";
		private const string CertificateHasUnknownKeyAlgorithmMessage = "The certificate has unknown key algorithm.";
		private const string ParsingCertificateFailedMessage = "Cannot parse specified certificate chain.";
		private const string NotImplementedMessage = "Specific implementation required.";
		private const string NoCommonAlgorithmMessage = "Server and client have no common signature algorithm for CertificateVerify.";

		private bool _disposed;

		/// <inheritdoc />
		public virtual CertificateMessage WriteCertificate(TlsCertificateChain chain, ChainMode chainMode, ExecutionRole role,
			RangePack<byte> certificateRequestContext)
		{
			ThrowIfDisposed();

			// A client may pass any request context, but a server must pass an empty one; any
			// other role value is rejected before the chain is touched.
			if (role != ExecutionRole.Client)
			{
				if (role == ExecutionRole.Server)
				{
					if (!certificateRequestContext.IsEmpty)
					{
						throw new ArgumentException(nameof(certificateRequestContext));
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException(nameof(role));
				}
			}

			// WriteChain repeats the disposal and null checks and decides how many certificates go
			// into the message from chainMode.
			RangePack<Cert> chainParsed = WriteChain(chain, chainMode);
			return new CertificateMessage(certificateRequestContext, (RangePack<Cert>)chainParsed.Clone());
		}

		/// <inheritdoc />
		public virtual RangePack<Cert> WriteChain(TlsCertificateChain chain, ChainMode chainMode)
		{
			ThrowIfDisposed();

			if (chain == null)
			{
				throw new ArgumentNullException(nameof(chain));
			}

			if (chain.LeafCertificate == null)
			{
				throw new Tls13SemanticException("Chain doesn't contain Leaf certificate.");
			}

			// Entries are always taken from index 0 upward, so each mode only decides how many to
			// keep and never reorders or skips inside the chain.
			int certCount;
			switch (chainMode)
			{
				// Drops one entry only when a root is present, and never goes below one: a 3-long
				// chain with a root gives 2, and a 1-long chain whose root is set still gives 1.
				case ChainMode.ExcludeRoot:
					certCount = chain.RootCertificate == null ? chain.ChainLength : Math.Max(1, chain.ChainLength - 1);
					break;
				case ChainMode.LeafOnly:
					certCount = 1;
					break;
				case ChainMode.Full:
					certCount = chain.ChainLength;
					break;
				// Writes the same count as Full, but first fails if the chain has no root.
				case ChainMode.RequireRoot:
					if (chain.RootCertificate == null)
					{
						throw new Tls13SemanticException("Chain doesn't contain Root certificate.");
					}

					certCount = chain.ChainLength;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(chainMode));
			}

			// The array is filled through the cursor and then returned as a RangePack<Cert>.
			var result = new Cert[certCount];

			var cursor = RangeCursor.Create<Cert>(result);
			for (int i = 0; i < certCount; i++)
			{
				Cert cert = WriteCert(chain[i]);
				cursor.Push(cert);
			}

			return result;
		}

		/// <inheritdoc />
		public virtual RangePack<Cert> WriteChainDefault(TlsCertificateChain chain)
		{
			// Full mode: every certificate in the chain, including the root if present.
			return WriteChain(chain, ChainMode.Full);
		}

		/// <inheritdoc />
		public virtual CertificateVerify WriteVerify(SingleCertificate cert, IEnumerable<SignatureSchemeCode> peerSchemes,
			RangePack<byte> transcriptHash, ExecutionRole role)
		{
			ThrowIfDisposed();

			if (cert == null)
			{
				throw new ArgumentNullException(nameof(cert));
			}

			// All argument checks (null certificate, empty hash, missing private key) run before
			// any scheme negotiation.
			if (transcriptHash.IsEmpty)
			{
				throw new Tls13SemanticException(NoTranscriptHashSpecifiedMessage);
			}

			if (!cert.HasPrivateKey())
			{
				throw new Tls13SemanticException(CertificateHasNoPrivateKeyMessage);
			}

			// Intersect keeps the order of the certificate's own list, so the first scheme the key
			// supports that the peer also lists wins. For an RSA key and peer schemes
			// {RsapssRsaeSha512, RsapssRsaeSha256}, the result is RsapssRsaeSha256. Strict lookup
			// throws for a key type it does not map at all.
			SignatureSchemeCode commonScheme = GetSignatureSchemes(cert, true).Intersect(peerSchemes).FirstOrDefault();
			// An empty intersection yields the default value. So does an EC key on an unlisted
			// curve, because its OpaqueSchemes holds only the default. Both cases end here.
			if (commonScheme == default(SignatureSchemeCode))
			{
				throw new Tls13SemanticException(NoCommonAlgorithmMessage);
			}

			byte[] signableBytes;
			// The signer uses its own role's prefix; Verify uses the opposite one because it
			// checks what the peer signed.
			switch (role)
			{
				case ExecutionRole.Client:
					signableBytes = CertificateVerifyClientDataToSign;
					break;
				case ExecutionRole.Server:
					signableBytes = CertificateVerifyServerDataToSign;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(role));
			}

			// The signed bytes are the prefix followed directly by the transcript hash slice: a
			// prefix of P bytes and a 48-byte hash give P + 48 bytes.
			var signable = new byte[signableBytes.Length + transcriptHash.Length];
			Buffer.BlockCopy(signableBytes, 0, signable, 0, signableBytes.Length);
			Buffer.BlockCopy(transcriptHash.Array, transcriptHash.Offset, signable, signableBytes.Length, transcriptHash.Length);
			// Format, hash and padding all come from the negotiated scheme, which is also stored
			// in the result next to the signature.
			var signArgs = new SigningArguments
			{
				SignatureFormat = SignatureSchemeFormat(commonScheme),
				HashingAlgorithm = SignatureSchemeHashingAlgorithm(commonScheme),
				SignaturePaddingScheme = SignatureSchemePadding(commonScheme)
			};

			return new CertificateVerify(cert.SignData(signable, signArgs), commonScheme);
		}

		/// <inheritdoc />
		public virtual Optional<TlsCertificateChain> Read(RangePack<Cert> cert)
		{
			ThrowIfDisposed();

			// An empty entry list means no certificate was sent, and it is reported as None rather
			// than as an error.
			if (cert.IsEmpty)
			{
				return Optional<TlsCertificateChain>.None;
			}

			var certList = new TlsCertificateChain();
			using (RangePack<Cert>.Enumerator enumerator = cert.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Cert entry = enumerator.Current;
					switch (entry.Type)
					{
						case CertificateEntryType.X509:
							// A CertificateException turns the whole result into None, dropping
							// entries already added. Any other parse failure becomes a syntax
							// exception that wraps the cause.
							try
							{
								var x509cert = new SingleCertificate(entry.CertificateData.ToArray());
								certList.AddCertificate(x509cert);
							}
							catch (CertificateException)
							{
								return Optional<TlsCertificateChain>.None;
							}
							catch (Exception exception)
							{
								throw new Tls13SyntaxException(ParsingCertificateFailedMessage, exception);
							}
							break;
						// Raw public key entries end the handshake with a fatal decode_error
						// alert.
						case CertificateEntryType.RawPublicKey:
							throw ThrowTlsAlert("Raw public key format is not supported.", AlertDescription.DecodeError);
						default:
							throw new ArgumentOutOfRangeException("CertificateEntry.Type");
					}
				}
			}

			// AddCertificate was called once per entry, in the order the entries arrived.
			return certList;
		}

		/// <inheritdoc />
		public virtual bool Verify(SingleCertificate cert, RangePack<byte> signedData, SignatureSchemeCode scheme, RangePack<byte> transcriptHash, ExecutionRole role)
		{
			ThrowIfDisposed();

			if (cert == null)
			{
				throw new ArgumentNullException(nameof(cert));
			}

			// An empty signature or empty hash throws; false is returned only for a scheme
			// mismatch or a failed signature check.
			if (signedData.IsEmpty)
			{
				throw new Tls13SemanticException(NoSignatureSpecifiedMessage);
			}

			if (transcriptHash.IsEmpty)
			{
				throw new Tls13SemanticException(NoTranscriptHashSpecifiedMessage);
			}

			// The lookup is non-strict here, so an unknown or RSASSA-PSS key gives OpaqueSchemes
			// instead of throwing. The call then returns false unless scheme is the default value.
			if (!GetSignatureSchemes(cert, false).Any(item => item == scheme))
			{
				return false;
			}

			byte[] signableBytes;
			// Roles are swapped compared with WriteVerify: a client checks the server's signature,
			// so it rebuilds the server prefix, and a server rebuilds the client prefix.
			switch (role)
			{
				case ExecutionRole.Client:
					signableBytes = CertificateVerifyServerDataToSign;
					break;
				case ExecutionRole.Server:
					signableBytes = CertificateVerifyClientDataToSign;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(role));
			}

			var signable = new byte[signableBytes.Length + transcriptHash.Length];
			Buffer.BlockCopy(signableBytes, 0, signable, 0, signableBytes.Length);
			Buffer.BlockCopy(transcriptHash.Array, transcriptHash.Offset, signable, signableBytes.Length, transcriptHash.Length);
			var verifyArgs = new SigningArguments
			{
				SignatureFormat = SignatureSchemeFormat(scheme),
				HashingAlgorithm = SignatureSchemeHashingAlgorithm(scheme),
				SignaturePaddingScheme = SignatureSchemePadding(scheme)
			};

			return cert.VerifyDataDirect(signable, signedData.ToArray(), verifyArgs);
		}

		/// <inheritdoc />
		public virtual Optional<TlsCertificateChain> SelectClientCertificate(RangePack<CertificateAuthorityName> authorities)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(NotImplementedMessage);
		}

		/// <inheritdoc />
		public virtual Optional<TlsCertificateChain> SelectServerCertificate(RangePack<TlsCertificateChain> chains,
			RangePack<SignatureSchemeCode> signatureSchemes, RangePack<SignatureSchemeCode> certificateSchemes)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(NotImplementedMessage);
		}

		/// <inheritdoc />
		public virtual TlsCertificateAcceptance ValidateCertificate(TlsCertificateChain chain, CertificateValidationContext context)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(NotImplementedMessage);
		}

		/// <inheritdoc />
		public virtual RangePack<CertificateAuthorityName> GetCertificateAuthorities(CertificateValidationContext context)
		{
			ThrowIfDisposed();
			throw new InvalidOperationException(NotImplementedMessage);
		}

		/// <inheritdoc />
		public virtual bool IsSupported(SignatureSchemeCode scheme)
		{
			// Checks only the static list, needs no certificate and still works after disposal.
			return supportedSchemes.Any(item => item == scheme);
		}

		/// <inheritdoc />
		public virtual bool IsSupportedByChain(TlsCertificateChain chain, SignatureSchemeCode scheme)
		{
			// Uses strict lookup on the leaf, so an unsupported leaf key raises an alert instead
			// of returning false.
			return GetSignatureSchemes(chain.LeafCertificate, true).Any(item => item == scheme);
		}

		#region IDisposable members

		/// <summary>
		/// Releases the resources used by this provider.
		/// </summary>
		public void Dispose()
		{
			// A second call returns at once, so the Dispose(bool) hook runs only once; the flag is
			// set after the hook returns.
			if (_disposed)
			{
				return;
			}
			Dispose(true);
			_disposed = true;
		}

		/// <summary>
		/// Frees the unmanaged resources.
		/// </summary>
		/// <param name="manual"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool manual)
		{
		}

		#endregion

		/// <summary>
		/// Every guarded member calls this first; after Dispose it raises the object-disposed error
		/// for the runtime type.
		/// </summary>
		protected void ThrowIfDisposed()
		{
			if (_disposed)
			{
				ErrorHelper.ThrowObjectDisposed(GetType());
			}
		}

		/// <summary>
		/// Converts given signature scheme to corresponding <see cref="SignatureFormat"/>.
		/// </summary>
		/// <exception cref="Tls13HandshakeException">
		/// Thrown when given <paramref name="p0"/> is <see cref="SignatureSchemeCode.Ed448"/>.
		/// </exception>
		private static SignatureFormat SignatureSchemeFormat(SignatureSchemeCode p0)
		{
			// ECDSA and RSA schemes use the Pkcs format, while Ed25519 and the ML-DSA schemes use
			// Raw. Ed448 raises a fatal illegal_parameter alert, and an unlisted code raises
			// ArgumentOutOfRangeException.
			switch (p0)
			{
				case SignatureSchemeCode.RsaPkcs1Sha1:
				case SignatureSchemeCode.EcdsaSha1:
				case SignatureSchemeCode.RsaPkcs1Sha256:
				case SignatureSchemeCode.EcdsaSecp256r1Sha256:
				case SignatureSchemeCode.RsaPkcs1Sha384:
				case SignatureSchemeCode.EcdsaSecp384r1Sha384:
				case SignatureSchemeCode.RsaPkcs1Sha512:
				case SignatureSchemeCode.EcdsaSecp521r1Sha512:
				case SignatureSchemeCode.RsapssRsaeSha256:
				case SignatureSchemeCode.RsapssRsaeSha384:
				case SignatureSchemeCode.RsapssRsaeSha512:
				case SignatureSchemeCode.RsapssPssSha256:
				case SignatureSchemeCode.RsapssPssSha384:
				case SignatureSchemeCode.RsapssPssSha512:
				case SignatureSchemeCode.EcdsaBrainpoolP256r1Sha256:
				case SignatureSchemeCode.EcdsaBrainpoolP384r1Sha384:
				case SignatureSchemeCode.EcdsaBrainpoolP512r1Sha512:
					return SignatureFormat.Pkcs;
				case SignatureSchemeCode.Ed25519:
				case SignatureSchemeCode.MlDsa44:
				case SignatureSchemeCode.MlDsa65:
				case SignatureSchemeCode.MlDsa87:
					return SignatureFormat.Raw;
				case SignatureSchemeCode.Ed448:
					throw Cannot("ED448 algorithm is not supported.");
				default:
					throw new ArgumentOutOfRangeException("algorithm");
			}
		}

		/// <summary>
		/// Converts given signature <paramref name="p0"/> to corresponding <see cref="SignaturePaddingScheme"/>.
		/// </summary>
		private static SignaturePaddingScheme SignatureSchemePadding(SignatureSchemeCode p0)
		{
			// Failures follow the same rules as SignatureSchemeFormat: Ed448 ends the handshake
			// with an alert and unlisted codes throw.
			switch (p0)
			{
				case SignatureSchemeCode.RsaPkcs1Sha1:
				case SignatureSchemeCode.RsaPkcs1Sha256:
				case SignatureSchemeCode.RsaPkcs1Sha384:
				case SignatureSchemeCode.RsaPkcs1Sha512:
					return SignaturePaddingScheme.Pss;
				case SignatureSchemeCode.EcdsaSha1:
				case SignatureSchemeCode.EcdsaSecp256r1Sha256:
				case SignatureSchemeCode.EcdsaSecp384r1Sha384:
				case SignatureSchemeCode.EcdsaSecp521r1Sha512:
				case SignatureSchemeCode.Ed25519:
				case SignatureSchemeCode.EcdsaBrainpoolP256r1Sha256:
				case SignatureSchemeCode.EcdsaBrainpoolP384r1Sha384:
				case SignatureSchemeCode.EcdsaBrainpoolP512r1Sha512:
				case SignatureSchemeCode.MlDsa44:
				case SignatureSchemeCode.MlDsa65:
				case SignatureSchemeCode.MlDsa87:
					return SignaturePaddingScheme.Default;
				case SignatureSchemeCode.Ed448:
					throw Cannot("ED448 algorithm is not supported.");
				case SignatureSchemeCode.RsapssRsaeSha256:
				case SignatureSchemeCode.RsapssRsaeSha384:
				case SignatureSchemeCode.RsapssRsaeSha512:
				case SignatureSchemeCode.RsapssPssSha256:
				case SignatureSchemeCode.RsapssPssSha384:
				case SignatureSchemeCode.RsapssPssSha512:
					return SignaturePaddingScheme.Pss;
				default:
					throw new ArgumentOutOfRangeException("algorithm");
			}
		}

		/// <summary>
		/// Given the signature <paramref name="p0"/> maps it to <see cref="HashingAlgorithmId"/>.
		/// </summary>
		private static HashingAlgorithmId SignatureSchemeHashingAlgorithm(SignatureSchemeCode p0)
		{
			// RSA and ECDSA schemes map to the hash in their name, for example
			// EcdsaSecp384r1Sha384 to SHA384; Ed448 and unlisted codes throw as in the other two
			// maps.
			switch (p0)
			{
				case SignatureSchemeCode.RsaPkcs1Sha1:
				case SignatureSchemeCode.EcdsaSha1:
					return HashingAlgorithmId.SHA1;
				case SignatureSchemeCode.RsaPkcs1Sha256:
				case SignatureSchemeCode.EcdsaSecp256r1Sha256:
				case SignatureSchemeCode.RsapssRsaeSha256:
				case SignatureSchemeCode.RsapssPssSha256:
				case SignatureSchemeCode.EcdsaBrainpoolP256r1Sha256:
					return HashingAlgorithmId.SHA256;
				case SignatureSchemeCode.RsaPkcs1Sha384:
				case SignatureSchemeCode.EcdsaSecp384r1Sha384:
				case SignatureSchemeCode.RsapssRsaeSha384:
				case SignatureSchemeCode.RsapssPssSha384:
				case SignatureSchemeCode.EcdsaBrainpoolP384r1Sha384:
					return HashingAlgorithmId.SHA384;
				case SignatureSchemeCode.RsaPkcs1Sha512:
				case SignatureSchemeCode.EcdsaSecp521r1Sha512:
				case SignatureSchemeCode.RsapssRsaeSha512:
				case SignatureSchemeCode.RsapssPssSha512:
				case SignatureSchemeCode.EcdsaBrainpoolP512r1Sha512:
					return HashingAlgorithmId.SHA512;
				case SignatureSchemeCode.Ed25519:
					return HashingAlgorithmId.SHA512;
				case SignatureSchemeCode.MlDsa44:
				case SignatureSchemeCode.MlDsa65:
				case SignatureSchemeCode.MlDsa87:
					return HashingAlgorithmId.MD5;
				case SignatureSchemeCode.Ed448:
					throw Cannot("ED448 algorithm is not supported.");
				default:
					throw new ArgumentOutOfRangeException("algorithm");
			}
		}

		/// <summary>
		/// Each certificate becomes an X509 entry holding its raw encoded bytes, with an empty byte
		/// field and no extensions.
		/// </summary>
		private static Cert WriteCert(SingleCertificate ccert)
		{
			return new Cert(CertificateEntryType.X509, RangePack<byte>.Empty, ccert.GetRawCertData(), Extensions.Empty);
		}

		/// <summary>
		/// Builds, but does not throw, a handshake exception carrying a fatal illegal_parameter
		/// alert; callers throw the result.
		/// </summary>
		private static Tls13HandshakeException Cannot(string message)
		{
			return ThrowTlsAlert(message, AlertDescription.IllegalParameter);
		}

		/// <summary>
		/// Only creates the exception; the alert level is always Fatal and only the description
		/// varies.
		/// </summary>
		private static Tls13HandshakeException ThrowTlsAlert(string message, AlertDescription alertKind)
		{
			return new Tls13HandshakeException(message, new AlertMessage(AlertLevel.Fatal, alertKind));
		}

		/// <summary>
		/// These four helpers read either the public key algorithm or the signature algorithm of a
		/// certificate, as the algorithm OID or as the OID of its parameters. GetSignatureSchemes
		/// uses the public key pair, and GetCertificateSignatureScheme uses mainly the signature
		/// pair.
		/// </summary>
		private static string OidFromPublicKey(SingleCertificate cert)
		{
			return cert.GetPublicKeyAlgorithm().Oid.Value;
		}
		private static string OidAlgorithmParamsFromPublicKey(SingleCertificate cert)
		{
			return AlgorithmParameters.GetOid(cert.GetPublicKeyAlgorithm());
		}
		private static string OidCertificateIdForSignatureHandling(SingleCertificate cert)
		{
			return cert.GetSignatureAlgorithm().Oid.Value;
		}
		private static string OidAlgorithmParams(SingleCertificate cert)
		{
			return AlgorithmParameters.GetOid(cert.GetSignatureAlgorithm());
		}

		/// <summary>
		/// From given certificate obtains all usable signature schemes by type of cryptosystem and curve.
		/// </summary>
		/// <param name="ccert">Certificate whose public key is examined.</param>
		/// <param name="strict">Whether unsupported key algorithms raise an exception.</param>
		protected static SignatureSchemeCode[] GetSignatureSchemes(SingleCertificate ccert, bool strict)
		{
			// The key's algorithm OID picks the family, and for the EC family the parameters OID
			// then picks the curve. Matches return the shared static arrays below directly, not
			// copies.
			string certId = OidFromPublicKey(ccert);
			switch (certId)
			{
				case "1.2.840.10045.2.1":
					switch (OidAlgorithmParamsFromPublicKey(ccert))
					{
						case "1.2.840.10045.3.1.7":
							return schemesEcdsaSecp256r1;
						case "1.3.132.0.34":
							return schemesEcdsaSecp384r1;
						case "1.3.132.0.35":
							return schemesEcdsaSecp521r1;
						case "1.3.36.3.3.2.8.1.1.7":
							return schemesEcdsaBrainpoolP256r1;
						case "1.3.36.3.3.2.8.1.1.11":
							return schemesEcdsaBrainpoolP384r1;
						case "1.3.36.3.3.2.8.1.1.13":
							return schemesEcdsaBrainpoolP512r1;
						default:
							// An EC key on an unlisted curve returns OpaqueSchemes, even in strict
							// mode.
							return OpaqueSchemes;
					}

				case "1.2.840.113549.1.1.1":
					// This key family can sign with any of the three RsapssRsae schemes, in the
					// order listed in schemesRsaPssRsae.
					return schemesRsaPssRsae;

				case "1.2.840.113549.1.1.10":
					// In strict mode, which WriteVerify and IsSupportedByChain use, this key type
					// is refused with an alert; non-strict callers get OpaqueSchemes.
					if (strict)
					{
						throw Cannot("Certificate has RSASSA-PSS key, which is not supported yet.");
					}

					return OpaqueSchemes;

				case "1.3.101.112":
					return schemesEd25519;

				case "2.16.840.1.101.3.4.3.17":
					return schemesMlDsa44;

				case "2.16.840.1.101.3.4.3.18":
					return schemesMlDsa65;

				case "2.16.840.1.101.3.4.3.19":
					return schemesMlDsa87;

				default:
					// Any unlisted key algorithm gets the same split: an alert when strict,
					// OpaqueSchemes otherwise.
					if (strict)
					{
						throw Cannot(CertificateHasUnknownKeyAlgorithmMessage);
					}

					return OpaqueSchemes;
			}
		}

		/// <summary>
		/// Determines the signature scheme the certificate at given position of the chain was signed with.
		/// </summary>
		public static SignatureSchemeCode GetCertificateSignatureScheme(TlsCertificateChain certificates, int index)
		{
			SingleCertificate cert1 = certificates[index];
			// cert holds the issuer: the certificate itself when self-signed, otherwise the next
			// entry, or null after the last entry. In a 3-long chain, index 0 uses entry 1, and a
			// non-self-signed entry at index 2 has none.
			SingleCertificate cert = cert1.IsSelfSigned ? cert1 : (index + 1 < certificates.ChainLength ? certificates[index + 1] : null);
			// The scheme comes from the signature algorithm recorded in cert1, not from cert1's
			// own key.
			string oldId = OidCertificateIdForSignatureHandling(cert1);
			switch (oldId)
			{
				case "1.3.101.112":
					return SignatureSchemeCode.Ed25519;
				case "1.2.840.10045.4.1":
					return SignatureSchemeCode.EcdsaSha1;
				// These three signature OIDs are not told apart; the returned scheme, hash
				// included, depends only on the curve.
				case "1.2.840.10045.4.3.2":
				case "1.2.840.10045.4.3.3":
				case "1.2.840.10045.4.3.4":
				{
					// The curve comes from the signature algorithm's parameters when present,
					// otherwise from the issuer key's parameters; with neither, the result is
					// Unknown.
					string realId = OidAlgorithmParams(cert1);
					if (realId == null)
					{
						if (cert == null)
						{
							return SignatureSchemeCode.Unknown;
						}

						realId = OidAlgorithmParamsFromPublicKey(cert);
					}

					switch (realId)
					{
						case "1.2.840.10045.3.1.7":
							return SignatureSchemeCode.EcdsaSecp256r1Sha256;
						case "1.3.132.0.34":
							return SignatureSchemeCode.EcdsaSecp384r1Sha384;
						case "1.3.132.0.35":
							return SignatureSchemeCode.EcdsaSecp521r1Sha512;
						case "1.3.36.3.3.2.8.1.1.7":
							return SignatureSchemeCode.EcdsaBrainpoolP256r1Sha256;
						case "1.3.36.3.3.2.8.1.1.11":
							return SignatureSchemeCode.EcdsaBrainpoolP384r1Sha384;
						case "1.3.36.3.3.2.8.1.1.13":
							return SignatureSchemeCode.EcdsaBrainpoolP512r1Sha512;
						default:
							return SignatureSchemeCode.Unknown;
					}
				}
				case "1.2.840.113549.1.1.5":
					return SignatureSchemeCode.RsaPkcs1Sha1;
				case "1.2.840.113549.1.1.11":
					return SignatureSchemeCode.RsaPkcs1Sha256;
				case "1.2.840.113549.1.1.12":
					return SignatureSchemeCode.RsaPkcs1Sha384;
				case "1.2.840.113549.1.1.13":
					return SignatureSchemeCode.RsaPkcs1Sha512;
				case "1.2.840.113549.1.1.10":
					// One signature OID maps to two families. The result is RsapssPss when the
					// issuer's own key has this same OID, and RsapssRsae otherwise, including when
					// there is no issuer. In both cases the hash comes from cert1's signature, and
					// any hash other than SHA256, SHA384 or SHA512 gives Unknown.
					if (cert != null && OidFromPublicKey(cert) == "1.2.840.113549.1.1.10")
					{
						switch (cert1.GetSignatureHashAlgorithm())
						{
							case SignatureHashAlgorithm.SHA256:
								return SignatureSchemeCode.RsapssPssSha256;
							case SignatureHashAlgorithm.SHA384:
								return SignatureSchemeCode.RsapssPssSha384;
							case SignatureHashAlgorithm.SHA512:
								return SignatureSchemeCode.RsapssPssSha512;
							default:
								return SignatureSchemeCode.Unknown;
						}
					}

					switch (cert1.GetSignatureHashAlgorithm())
					{
						case SignatureHashAlgorithm.SHA256:
							return SignatureSchemeCode.RsapssRsaeSha256;
						case SignatureHashAlgorithm.SHA384:
							return SignatureSchemeCode.RsapssRsaeSha384;
						case SignatureHashAlgorithm.SHA512:
							return SignatureSchemeCode.RsapssRsaeSha512;
						default:
							return SignatureSchemeCode.Unknown;
					}

				case "2.16.840.1.101.3.4.3.17":
					return SignatureSchemeCode.MlDsa44;
				case "2.16.840.1.101.3.4.3.18":
					return SignatureSchemeCode.MlDsa65;
				case "2.16.840.1.101.3.4.3.19":
					return SignatureSchemeCode.MlDsa87;
				default:
					// Unlisted signature algorithms return Unknown rather than throwing.
					return SignatureSchemeCode.Unknown;
			}
		}

		/// <summary>
		/// Checks whether the signature algorithm is a legacy scheme.
		/// </summary>
		protected static bool Compatibility(SignatureSchemeCode scheme)
		{
			// True only for the two SHA-1 schemes.
			return scheme is SignatureSchemeCode.RsaPkcs1Sha1 or SignatureSchemeCode.EcdsaSha1;
		}

		public RudimentaryTls13CodecProvider()
		{
		}

		/// <summary>
		/// Read only by IsSupported, and kept apart from the per-key arrays below.
		/// </summary>
		private static readonly SignatureSchemeCode[] supportedSchemes = { SignatureSchemeCode.EcdsaSecp256r1Sha256, SignatureSchemeCode.EcdsaSecp384r1Sha384, SignatureSchemeCode.EcdsaSecp521r1Sha512, SignatureSchemeCode.EcdsaBrainpoolP256r1Sha256, SignatureSchemeCode.EcdsaBrainpoolP384r1Sha384, SignatureSchemeCode.EcdsaBrainpoolP512r1Sha512, SignatureSchemeCode.RsapssRsaeSha256, SignatureSchemeCode.RsapssRsaeSha384, SignatureSchemeCode.RsapssRsaeSha512, SignatureSchemeCode.RsapssPssSha256, SignatureSchemeCode.RsapssPssSha384, SignatureSchemeCode.RsapssPssSha512, SignatureSchemeCode.Ed25519, SignatureSchemeCode.Ed448, SignatureSchemeCode.MlDsa44, SignatureSchemeCode.MlDsa65, SignatureSchemeCode.MlDsa87 };

		/// <summary>
		/// GetSignatureSchemes returns these arrays as they are, so their order sets WriteVerify's
		/// preference and they must not be changed at runtime.
		/// </summary>
		private static readonly SignatureSchemeCode[] schemesRsaPssRsae = { SignatureSchemeCode.RsapssRsaeSha256, SignatureSchemeCode.RsapssRsaeSha384, SignatureSchemeCode.RsapssRsaeSha512 };

		private static readonly SignatureSchemeCode[] schemesEcdsaSecp256r1 = { SignatureSchemeCode.EcdsaSecp256r1Sha256 };

		private static readonly SignatureSchemeCode[] schemesEcdsaSecp384r1 = { SignatureSchemeCode.EcdsaSecp384r1Sha384 };

		private static readonly SignatureSchemeCode[] schemesEcdsaSecp521r1 = { SignatureSchemeCode.EcdsaSecp521r1Sha512 };

		private static readonly SignatureSchemeCode[] schemesEcdsaBrainpoolP256r1 = { SignatureSchemeCode.EcdsaBrainpoolP256r1Sha256 };

		private static readonly SignatureSchemeCode[] schemesEcdsaBrainpoolP384r1 = { SignatureSchemeCode.EcdsaBrainpoolP384r1Sha384 };

		private static readonly SignatureSchemeCode[] schemesEcdsaBrainpoolP512r1 = { SignatureSchemeCode.EcdsaBrainpoolP512r1Sha512 };

		private static readonly SignatureSchemeCode[] schemesEd25519 = { SignatureSchemeCode.Ed25519 };

		private static readonly SignatureSchemeCode[] schemesMlDsa44 = { SignatureSchemeCode.MlDsa44 };

		private static readonly SignatureSchemeCode[] schemesMlDsa65 = { SignatureSchemeCode.MlDsa65 };

		private static readonly SignatureSchemeCode[] schemesMlDsa87 = { SignatureSchemeCode.MlDsa87 };

		/// <summary>
		/// Holds one element, the default value: WriteVerify treats it as no common scheme, and
		/// Verify matches it only when given the default scheme.
		/// </summary>
		public static readonly SignatureSchemeCode[] OpaqueSchemes = new SignatureSchemeCode[1];

		/// <summary>
		/// Prefix for signatures made by the server; used by WriteVerify in the server role and by
		/// Verify in the client role.
		/// </summary>
		private static readonly byte[] CertificateVerifyServerDataToSign = new byte[]
		{
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32, // spaces
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			84, 76, 83, 32, 49, 46, 51, 44,	 32, 115, 101, 114, 118, 101, 114, 32,	// TLS 1.3, server
			67, 101, 114, 116, 105, 102, 105, 99, 97, 116, 101, 86, 101, 114, 105, 102, 121,	0		// CertificateVerify
		};

		/// <summary>
		/// Prefix for signatures made by the client; used by WriteVerify in the client role and by
		/// Verify in the server role.
		/// </summary>
		private static readonly byte[] CertificateVerifyClientDataToSign = new byte[]
		{
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			32, 32, 32, 32, 32, 32, 32, 32,	 32, 32, 32, 32, 32, 32, 32, 32,	// spaces
			84, 76, 83, 32, 49, 46, 51, 44,	 32, 99, 108, 105, 101, 110, 116, // TLS 1.3, client
			32, 67, 101, 114, 116, 105, 102, 105, 99, 97, 116, 101, 86, 101, 114, 105, 102, 121,	0	// CertificateVerify
		};
	}
}
