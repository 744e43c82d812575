/*
 * Builds and parses TLS 1.3 certificate lists, and creates and checks CertificateVerify signatures
 * for a certificate chain. Outgoing lists come from dthge, which turns the chain's certificates
 * into entries. Incoming entries are parsed back into a chain by yhnug. Signing (zbuyz) and
 * verifying (kuvfx) both put a role-specific context block before the transcript hash, and take
 * the format, hash and padding from the chosen scheme through the static helpers. clovt maps a
 * certificate's key algorithm to the schemes it may use. Most public methods call isnio first, so
 * use after Dispose fails, and the server-side methods throw unless a derived class overrides
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex;

namespace przdo
{
	/// <summary>
	/// Common base for client and server authentication schemes.
	/// </summary>
	internal class mbzyw : vuqbe, woala, IDisposable
	{
		/// <summary>
		/// Set only by Dispose, after xfsyl returns; isnio checks it.
		/// </summary>
		bool _disposed;

		#region Constants

		const string NoSignatureSpecified = "No signature specified.";
		const string NoTranscriptHashSpecified = "No transcript hash specified.";
		const string NoPrivateKey = "The certificate has no associated private key.";
		const string UnknownKeyAlgorithm = "The certificate has unknown key algorithm.";
		const string CannotParseChain = "Cannot parse specified certificate chain.";
		const string SpecificImplementationRequired = "Specific implementation required.";
		const string NoCommonSignatureAlgorithm = "Server and client have no common signature algorithm for CertificateVerify.";

		#endregion

		#region Statics

		/// <summary>
		/// Fourteen schemes that uqhgk reports as supported. Order does not matter here, because
		/// uqhgk only tests membership.
		/// </summary>
		static readonly xdidz[] SupportedSchemes = new xdidz[]
		{
			xdidz.qlfeh, xdidz.zvzsm, xdidz.cvwkv,
			xdidz.mnujc, xdidz.nrskh, xdidz.kwyyu,
			xdidz.aafwc, xdidz.bynjw, xdidz.ggfcd,
			xdidz.qsfot, xdidz.bkjmq, xdidz.spnis,
			xdidz.xbozv, xdidz.wbdxa
		};

		/// <summary>
		/// The hash for each entry is SHA-256, SHA-384 and SHA-512 in that order, according to
		/// GetHashAlgorithm; the same holds for PssSchemes.
		/// </summary>
		static readonly xdidz[] RsaeSchemes = new xdidz[] { xdidz.aafwc, xdidz.bynjw, xdidz.ggfcd };
		static readonly xdidz[] PssSchemes = new xdidz[] { xdidz.qsfot, xdidz.bkjmq, xdidz.spnis };

		/// <summary>
		/// Each of these one-element arrays is returned by clovt by reference and shared by all
		/// callers, so callers must not modify the returned array.
		/// </summary>
		static readonly xdidz[] EcdsaP256Schemes = new xdidz[] { xdidz.qlfeh };
		static readonly xdidz[] EcdsaP384Schemes = new xdidz[] { xdidz.zvzsm };
		static readonly xdidz[] EcdsaP521Schemes = new xdidz[] { xdidz.cvwkv };
		static readonly xdidz[] EcdsaBrainpool256Schemes = new xdidz[] { xdidz.mnujc };
		static readonly xdidz[] EcdsaBrainpool384Schemes = new xdidz[] { xdidz.nrskh };
		static readonly xdidz[] EcdsaBrainpool512Schemes = new xdidz[] { xdidz.kwyyu };
		static readonly xdidz[] Ed25519Schemes = new xdidz[] { xdidz.xbozv };
		/// <summary>
		/// Holds one default (zero) element. It is the fallback list from clovt, and zbuyz treats
		/// zero as "no common scheme".
		/// </summary>
		public static readonly xdidz[] llfgp = new xdidz[1];

		/// <summary>
		/// 64 space bytes, then the 33-character context string, then a zero byte: 98 bytes. With a
		/// 32-byte transcript hash, the signed data is 130 bytes.
		/// </summary>
		static readonly byte[] ServerContext = Encoding.ASCII.GetBytes(new string(' ', 64) + "TLS 1.3, server CertificateVerify\0");
		static readonly byte[] ClientContext = Encoding.ASCII.GetBytes(new string(' ', 64) + "TLS 1.3, client CertificateVerify\0");

		#endregion

		#region Interfaces

		/// <inheritdoc />
		public virtual qnfas flpbv(oclel chain, blxme mode, nbvjl role, ArrayView<byte> requestContext)
		{
			isnio();

			// A mwctj role accepts any request context; mhzau requires it to be empty; any other
			// role is rejected.
			if (role != nbvjl.mwctj)
			{
				if (role != nbvjl.mhzau)
					throw new ArgumentOutOfRangeException(global::gp.he(42739));
				if (!requestContext.IsEmpty)
					throw new ArgumentException(global::gp.he(42729));
			}

			ArrayView<pxjfb> entries = dthge(chain, mode);
			// ToArray gives the message its own copy of the entries rather than the builder's
			// backing array.
			return new qnfas(requestContext, (ArrayView<pxjfb>)entries.ToArray());
		}

		/// <inheritdoc />
		public virtual ArrayView<pxjfb> dthge(oclel chain, blxme mode)
		{
			isnio();

			if (chain == null)
				throw new ArgumentNullException(global::gp.he(15175));

			vvfjp leaf = chain.ahoxv;
			if (leaf == null)
				throw new Tls13SemanticException(global::gp.he(42696));

			int count;
			switch (mode)
			{
				case blxme.kczvg:
					// When chain.uihin is set, the last certificate is left out, but never below
					// one entry. For example, 3 certificates give 2 entries and 1 certificate
					// gives 1.
					count = chain.uihin == null
						? chain.rhjxh
						: Math.Max(1, chain.rhjxh - 1);
					break;
				case blxme.ddwym:
					// Only the leaf, chain[0], is sent.
					count = 1;
					break;
				case blxme.iewhr:
					count = chain.rhjxh;
					break;
				case blxme.beufy:
					// This mode requires uihin and then sends the whole chain.
					if (chain.uihin == null)
						throw new Tls13SemanticException(global::gp.he(42528));
					count = chain.rhjxh;
					break;
				default:
					throw new ArgumentOutOfRangeException(global::gp.he(42520));
			}

			pxjfb[] entries = new pxjfb[count];
			// The builder writes into entries, so the method returns the filled array and ignores
			// the builder.
			ybaet<pxjfb, basol<pxjfb>> builder = iqqoe.sqmke((ArrayView<pxjfb>)entries);

			for (int i = 0; i < count; i++)
			{
				pxjfb entry = CreateCertificateEntry(chain[i]);
				builder.gzcdp(entry);
			}

			return (ArrayView<pxjfb>)entries;
		}

		/// <inheritdoc />
		public virtual ArrayView<pxjfb> tvauj(oclel chain)
		{
			// Shorthand for sending every certificate in the chain.
			return dthge(chain, blxme.iewhr);
		}

		/// <inheritdoc />
		public virtual julte zbuyz(vvfjp certificate, IEnumerable<xdidz> peerSchemes, ArrayView<byte> transcriptHash, nbvjl role)
		{
			isnio();

			if (certificate == null)
				throw new ArgumentNullException(global::gp.he(42514));
			if (transcriptHash.IsEmpty)
				throw new Tls13SemanticException(global::gp.he(42607));
			if (!certificate.xpxvs())
				throw new Tls13SemanticException(global::gp.he(42573));

			// Intersect keeps the order of the certificate's own list, so the first scheme the
			// peer also offers wins. The throwing clovt variant turns an unsupported key algorithm
			// into a HandshakeFailure alert, and FirstOrDefault yields zero when nothing matches.
			xdidz scheme = clovt(certificate, true).Intersect(peerSchemes).FirstOrDefault();
			if (scheme == 0)
				throw new Tls13SemanticException(global::gp.he(42940));

			byte[] context;
			// The local role selects the context: a client signs with the client string. kuvfx
			// reverses this to check the peer's signature.
			switch (role)
			{
				case nbvjl.mwctj:
					context = ClientContext;
					break;
				case nbvjl.mhzau:
					context = ServerContext;
					break;
				default:
					throw new ArgumentOutOfRangeException(global::gp.he(42739));
			}

			byte[] data = new byte[context.Length + transcriptHash.Length];
			Buffer.BlockCopy(context, 0, data, 0, context.Length);
			Buffer.BlockCopy(transcriptHash.Array, transcriptHash.Offset, data, context.Length, transcriptHash.Length);

			inpam parameters = new inpam
			{
				fwbmw = GetSignatureFormat(scheme),
				dogbm = GetHashAlgorithm(scheme),
				tcgug = GetPaddingScheme(scheme),
			};

			// The chosen scheme goes back with the signature so the peer knows how to verify it.
			return new julte((ArrayView<byte>)certificate.vjkmi(data, parameters), scheme);
		}
		#endregion

		#region Client

		/// <inheritdoc />
		public virtual krgyz<oclel> yhnug(ArrayView<pxjfb> entries)
		{
			isnio();

			// An empty list yields snfsr, not an empty chain.
			if (entries.IsEmpty)
				return krgyz<oclel>.snfsr;

			oclel chain = new oclel();

			using (ArrayView<pxjfb>.Enumerator enumerator = entries.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					pxjfb entry = enumerator.Current;
					ecunz type = entry.geejo;

					if (type == ecunz.giwdj)
					{
						try
						{
							// Each entry of type giwdj is parsed from its qzkgb bytes and appended
							// in list order, so chain[0] is the first entry received.
							vvfjp certificate = new vvfjp(entry.qzkgb.CoalesceToArray());
							chain.vigdn(certificate);
							// continue skips the throws below, which apply only to entries of
							// other types.
							continue;
						}
						catch (dacgo)
						{
							// A dacgo failure on any entry discards the whole chain, including
							// certificates already parsed. Other parse errors become a syntax
							// exception.
							return krgyz<oclel>.snfsr;
						}
						catch (Exception ex)
						{
							throw new Tls13SyntaxException(global::gp.he(42992), ex);
						}
					}

					// Entries of type tpskr end the handshake with an UnsupportedCertificate
					// alert.
					if (type == ecunz.tpskr)
						throw CreateHandshakeException(global::gp.he(42794), AlertDescription.UnsupportedCertificate);

					throw new ArgumentOutOfRangeException(global::gp.he(42754));
				}
			}

			return (krgyz<oclel>)chain;
		}

		/// <inheritdoc />
		public virtual bool kuvfx(vvfjp certificate, ArrayView<byte> signature, xdidz scheme, ArrayView<byte> transcriptHash, nbvjl role)
		{
			isnio();

			if (certificate == null)
				throw new ArgumentNullException(global::gp.he(42514));
			if (signature.IsEmpty)
				throw new Tls13SemanticException(global::gp.he(42856));
			if (transcriptHash.IsEmpty)
				throw new Tls13SemanticException(global::gp.he(42607));

			// The non-throwing clovt variant makes unknown key algorithms return false rather than
			// raise an alert. The scheme must be one the certificate's key allows.
			if (!clovt(certificate, false).Any(s => s == scheme))
				return false;

			byte[] context;
			// Reversed from zbuyz: a client verifies the server's signature, so it rebuilds data
			// with the server context string.
			switch (role)
			{
				case nbvjl.mwctj:
					context = ServerContext;
					break;
				case nbvjl.mhzau:
					context = ClientContext;
					break;
				default:
					throw new ArgumentOutOfRangeException(global::gp.he(42739));
			}

			byte[] data = new byte[context.Length + transcriptHash.Length];
			Buffer.BlockCopy(context, 0, data, 0, context.Length);
			Buffer.BlockCopy(transcriptHash.Array, transcriptHash.Offset, data, context.Length, transcriptHash.Length);

			inpam parameters = new inpam
			{
				fwbmw = GetSignatureFormat(scheme),
				dogbm = GetHashAlgorithm(scheme),
				tcgug = GetPaddingScheme(scheme)
			};

			return certificate.snsho(data, signature.CoalesceToArray(), parameters);
		}

		#endregion

		#region Server

		/// <inheritdoc />
		public virtual krgyz<oclel> mxlkj(ArrayView<xdiuk> parameters)
		{
			isnio();
			// The four server-side methods have no base implementation. After the disposal check
			// they always throw, so a server class must override them.
			throw new InvalidOperationException(global::gp.he(58634));
		}

		/// <inheritdoc />
		public virtual krgyz<oclel> twiob(ArrayView<oclel> chains, ArrayView<xdidz> schemes, ArrayView<xdidz> certificateSchemes)
		{
			isnio();
			throw new InvalidOperationException(global::gp.he(58634));
		}

		/// <inheritdoc />
		public virtual waaeh blnxd(oclel chain, uqlly request)
		{
			isnio();
			throw new InvalidOperationException(global::gp.he(58634));
		}

		/// <inheritdoc />
		public virtual ArrayView<xdiuk> opztd(uqlly request)
		{
			isnio();
			throw new InvalidOperationException(global::gp.he(58634));
		}

		#endregion

		#region Utilities

		/// <inheritdoc />
		public virtual bool uqhgk(xdidz scheme)
		{
			return SupportedSchemes.Any(s => s == scheme);
		}

		/// <inheritdoc />
		public virtual bool zdawp(oclel chain, xdidz scheme)
		{
			// Only the chain's leaf (ahoxv) is checked, with the throwing variant, so an
			// unsupported key algorithm raises a HandshakeFailure alert instead of returning
			// false.
			return clovt(chain.ahoxv, true).Any(s => s == scheme);
		}
		#endregion

		#region IDisposable

		/// <inheritdoc />
		public void Dispose()
		{
			// Repeated calls do nothing. The flag is set only after xfsyl succeeds, so if xfsyl
			// throws, the object still counts as not disposed.
			if (_disposed)
			{
				return;
			}
			xfsyl(true);
			_disposed = true;
		}

		/// <summary>
		/// Releases any resources used by instances of this class.
		/// </summary>
		/// <param name="disposing">
		/// Whether to release both managed and unmanaged resources (<see langword="true"/>),
		/// or just manually managed (<see langword="false"/>).
		/// </param>
		/// <remarks>
		/// When overriding, do not forget to call the base implementation.
		/// </remarks>
		protected virtual void xfsyl(bool disposing)
		{
		}

		/// <summary>
		/// Throws an exception if this object has been already disposed.
		/// </summary>
		/// <exception cref="ObjectDisposedException">This object has been already disposed.</exception>
		protected void isnio()
		{
			if (_disposed)
			{
				ytzsi.fybps(GetType());
			}
		}
		#endregion

		#region Helpers

		private static SignatureFormat GetSignatureFormat(xdidz scheme)
		{
			switch (scheme)
			{
				// wbdxa is in SupportedSchemes, but all three parameter helpers reject it with a
				// HandshakeFailure alert. Values not listed raise ArgumentOutOfRangeException.
				case xdidz.wlfgt:
				case xdidz.iimbo:
				case xdidz.cpvux:
				case xdidz.qlfeh:
				case xdidz.sriuo:
				case xdidz.zvzsm:
				case xdidz.mflin:
				case xdidz.cvwkv:
				case xdidz.mnujc:
				case xdidz.nrskh:
				case xdidz.kwyyu:
				case xdidz.aafwc:
				case xdidz.bynjw:
				case xdidz.ggfcd:
				case xdidz.qsfot:
				case xdidz.bkjmq:
				case xdidz.spnis:
					return SignatureFormat.Pkcs;
				case xdidz.xbozv:
					// Only xbozv uses a raw signature; every other listed scheme uses the Pkcs
					// format.
					return SignatureFormat.Raw;
				case xdidz.wbdxa:
					throw CreateHandshakeFailure(global::gp.he(42864));
				default:
					throw new ArgumentOutOfRangeException(global::gp.he(14471));
			}
		}

		private static SignaturePaddingScheme GetPaddingScheme(xdidz scheme)
		{
			switch (scheme)
			{
				case xdidz.iimbo:
				case xdidz.qlfeh:
				case xdidz.zvzsm:
				case xdidz.cvwkv:
				case xdidz.mnujc:
				case xdidz.nrskh:
				case xdidz.kwyyu:
				case xdidz.xbozv:
					return SignaturePaddingScheme.Default;
				case xdidz.wlfgt:
				case xdidz.cpvux:
				case xdidz.sriuo:
				case xdidz.mflin:
				case xdidz.aafwc:
				case xdidz.bynjw:
				case xdidz.ggfcd:
				case xdidz.qsfot:
				case xdidz.bkjmq:
				case xdidz.spnis:
					return SignaturePaddingScheme.Pss;
				case xdidz.wbdxa:
					throw CreateHandshakeFailure(global::gp.he(42864));
				default:
					throw new ArgumentOutOfRangeException(global::gp.he(14471));
			}
		}

		private static HashingAlgorithmId GetHashAlgorithm(xdidz scheme)
		{
			switch (scheme)
			{
				case xdidz.wlfgt:
				case xdidz.iimbo:
					return HashingAlgorithmId.SHA1;
				case xdidz.cpvux:
				case xdidz.qlfeh:
				case xdidz.mnujc:
				case xdidz.aafwc:
				case xdidz.qsfot:
					return HashingAlgorithmId.SHA256;
				case xdidz.sriuo:
				case xdidz.zvzsm:
				case xdidz.nrskh:
				case xdidz.bynjw:
				case xdidz.bkjmq:
					return HashingAlgorithmId.SHA384;
				case xdidz.mflin:
				case xdidz.cvwkv:
				case xdidz.kwyyu:
				case xdidz.ggfcd:
				case xdidz.spnis:
				case xdidz.xbozv:
					return HashingAlgorithmId.SHA512;
				case xdidz.wbdxa:
					throw CreateHandshakeFailure(global::gp.he(42864));
				default:
					throw new ArgumentOutOfRangeException(global::gp.he(14471));
			}
		}

		private static pxjfb CreateCertificateEntry(vvfjp certificate)
		{
			// Builds an entry of type giwdj from the certificate's cdrgx bytes, the same type that
			// yhnug accepts and parses.
			return new pxjfb(
				ecunz.giwdj, ArrayView<byte>.Empty,
				(ArrayView<byte>)certificate.cdrgx(),
				gprer.sazzz);
		}

		private static Tls13HandshakeException CreateHandshakeFailure(string message)
		{
			return CreateHandshakeException(message, AlertDescription.HandshakeFailure);
		}

		private static Tls13HandshakeException CreateHandshakeException(string message, AlertDescription description)
		{
			return new Tls13HandshakeException(
				message, (krgyz<lloyo>)new lloyo((mmugo)2, description));
		}

		private static string GetKeyAlgorithmOid(vvfjp certificate)
		{
			return certificate.lwaog().ojvdn.coxkm;
		}

		private static string GetKeyParameter(vvfjp certificate)
		{
			return jhege.vgaia(certificate.lwaog());
		}

		private static string GetSignatureAlgorithmOid(vvfjp certificate)
		{
			return certificate.hreel().ojvdn.coxkm;
		}

		private static string GetSignatureParameter(vvfjp certificate)
		{
			return jhege.vgaia(certificate.hreel());
		}

		private static xdidz GetEcdsaScheme(string curve)
		{
			// The curve strings and their results match the elliptic-curve branch of clovt; a
			// change to one mapping must be made in both.
			if (curve == global::gp.he(3079))
				return xdidz.qlfeh;
			if (curve == global::gp.he(3091))
				return xdidz.zvzsm;
			if (curve == global::gp.he(3168))
				return xdidz.cvwkv;
			if (curve == global::gp.he(54646))
				return xdidz.mnujc;
			if (curve == global::gp.he(54595))
				return xdidz.nrskh;
			if (curve == global::gp.he(51881))
				return xdidz.kwyyu;
			return xdidz.skvan;
		}

		/// <summary>
		/// Returns the preferred list of signature schemes for the specified certificate.
		/// </summary>
		protected static xdidz[] clovt(vvfjp certificate, bool throwIfUnsupported)
		{
			// Checks run in order: elliptic-curve keys by curve, then 14489, then 42834, then
			// 15039. The first match returns one of the shared static arrays.
			string keyAlgorithm = GetKeyAlgorithmOid(certificate);

			if (keyAlgorithm == global::gp.he(14576))
			{
				string curve = GetKeyParameter(certificate);
				if (curve == global::gp.he(3079))
					return EcdsaP256Schemes;
				if (curve == global::gp.he(3091))
					return EcdsaP384Schemes;
				if (curve == global::gp.he(3168))
					return EcdsaP521Schemes;
				if (curve == global::gp.he(54646))
					return EcdsaBrainpool256Schemes;
				if (curve == global::gp.he(54595))
					return EcdsaBrainpool384Schemes;
				if (curve == global::gp.he(51881))
					return EcdsaBrainpool512Schemes;
				// An unrecognised curve returns llfgp even when throwIfUnsupported is true, so
				// zbuyz rejects it later through its zero check.
				return llfgp;
			}

			if (keyAlgorithm == global::gp.he(14489))
				return RsaeSchemes;

			// For this key algorithm the throwing variant ends the handshake; the other variant
			// returns llfgp.
			if (keyAlgorithm == global::gp.he(42834))
			{
				if (throwIfUnsupported)
					throw CreateHandshakeFailure(global::gp.he(42168));
				return llfgp;
			}

			if (keyAlgorithm == global::gp.he(15039))
				return Ed25519Schemes;

			if (throwIfUnsupported)
				throw CreateHandshakeFailure(global::gp.he(42236));
			return llfgp;
		}

		/// <summary>
		/// Gets the signature scheme that was used to sign the given certificate.
		/// </summary>
		/// <param name="chain">The certificate list.</param>
		/// <param name="index">The current index.</param>
		/// <returns>
		/// A <see cref="xdidz"/> value, or <see cref="xdidz.skvan"/> if the signature scheme is not recognized.
		/// </returns>
		public static xdidz jjfwv(oclel chain, int index)
		{
			vvfjp certificate = chain[index];

			vvfjp issuer;
			// Self-issued certificates (cqbhm) are their own issuer; otherwise the next
			// certificate in the chain is the issuer. The last certificate, if not self-issued,
			// has none. index is not range-checked here.
			if (certificate.cqbhm)
				issuer = certificate;
			else if (index + 1 < chain.rhjxh)
				issuer = chain[index + 1];
			else
				issuer = null;

			string signatureAlgorithm = GetSignatureAlgorithmOid(certificate);
			if (signatureAlgorithm == null)
				return xdidz.skvan;

			if (signatureAlgorithm == global::gp.he(15039))
				return xdidz.xbozv;
			if (signatureAlgorithm == global::gp.he(42199))
				return xdidz.iimbo;
			if (signatureAlgorithm == global::gp.he(42017))
				return xdidz.wlfgt;
			if (signatureAlgorithm == global::gp.he(41998))
				return xdidz.cpvux;
			if (signatureAlgorithm == global::gp.he(42004))
				return xdidz.sriuo;
			if (signatureAlgorithm == global::gp.he(42082))
				return xdidz.mflin;

			// These three signature algorithms take the curve from the signature parameters first,
			// then from the issuer's key parameter. For example, the last certificate of a
			// three-certificate chain, not self-issued and without parameters, yields skvan.
			if (signatureAlgorithm == global::gp.he(14530)
				|| signatureAlgorithm == global::gp.he(14382)
				|| signatureAlgorithm == global::gp.he(14394))
			{
				string curve = GetSignatureParameter(certificate);
				if (curve == null)
				{
					if (issuer == null)
						return xdidz.skvan;
					curve = GetKeyParameter(issuer);
				}
				return GetEcdsaScheme(curve);
			}

			if (signatureAlgorithm == global::gp.he(42834))
			{
				SignatureHashAlgorithm hash = certificate.yymgt();

				// The hash picks within a list: an issuer whose key algorithm is also 42834 gives
				// the PssSchemes values, otherwise the RsaeSchemes values. Hashes other than
				// SHA-256, SHA-384 and SHA-512 yield skvan.
				if (issuer != null && GetKeyAlgorithmOid(issuer) == global::gp.he(42834))
				{
					switch (hash)
					{
						case SignatureHashAlgorithm.SHA256:
							return xdidz.qsfot;
						case SignatureHashAlgorithm.SHA384:
							return xdidz.bkjmq;
						case SignatureHashAlgorithm.SHA512:
							return xdidz.spnis;
						default:
							return xdidz.skvan;
					}
				}

				switch (hash)
				{
					case SignatureHashAlgorithm.SHA256:
						return xdidz.aafwc;
					case SignatureHashAlgorithm.SHA384:
						return xdidz.bynjw;
					case SignatureHashAlgorithm.SHA512:
						return xdidz.ggfcd;
					default:
						return xdidz.skvan;
				}
			}

			return xdidz.skvan;
		}

		/// <summary>
		/// Whether the given <see cref="xdidz"/> value is one of the legacy SHA-1 default schemes.
		/// </summary>
		protected static bool djduk(xdidz scheme)
		{
			// These are exactly the two schemes that GetHashAlgorithm maps to SHA1.
			return scheme == xdidz.wlfgt || scheme == xdidz.iimbo;
		}
		#endregion
	}
}
