/*
 * Checks the server's Certificate and CertificateVerify messages on the client side of a TLS 1.3
 * handshake. ewtmu passes the result of ParseCertificate and of xozyq(state) on to
 * StoreServerChain, then builds the next state through isjja.cjrqv with emvfm.igpik.
 * ParseCertificate reads handshake messages received earlier and checks the server's signature
 * algorithm. It then builds a certificate chain and runs VerifyCertificate before
 * ValidateSignature. A failed check returns an error result built by mnnyq instead of throwing.
 */
using System;
using System.Security.Cryptography;
using System.Net.Sockets;

using Rebex;
using Rebex.Security.Certificates;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace rtuin
{
	#region Client States

	#region ClientWaitForCertificateVerifyState

	/// <summary>
	/// Processing of the Certificate and CertificateVerify message.
	/// </summary>
	internal class ClientWaitForCertificateVerifyState : wvlcx
	{
		#region Constants

		/// <summary>
		/// Failure texts for the three algorithm checks in ParseCertificate, in the order those
		/// checks run.
		/// </summary>
		private const string SignatureAlgorithmNotOfferedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";
		private const string SignatureAlgorithmNotAllowedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";
		private const string SignatureAlgorithmIncompatibleMessage = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";

		/// <summary>
		/// {0} is filled with the TlsCertificateAcceptance value returned by the verifier.
		/// </summary>
		private const string CertificateValidationFailedMessage = "Validation of Server Certificate failed with: {0}.";
		private const string BadSignatureMessage = "Bad Server CertificateVerify.Signature.";
		private const string CannotBuildChainMessage = "Cannot build valid certificate chain.";

		#endregion

		#region Fields

		/// <summary>
		/// Supplies the algorithm checks, chain building, certificate verification and signature
		/// checking used by this state.
		/// </summary>
		private readonly glesu certificateService;
		/// <summary>
		/// Receives the server chain in StoreServerChain.
		/// </summary>
		private readonly gkjjk connectionInfo;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientWaitForCertificateVerifyState"/> class.
		/// </summary>
		/// <param name="previousState">The state that should be stored as previous state.</param>
		/// <param name="handshakeSerializer">The <see cref="mwmrq"/> class providing handshake operation services.</param>
		/// <param name="certificateService">Class implementing certificate retrieval and validation.</param>
		public ClientWaitForCertificateVerifyState(txvxu handshakeConnectionStateFactory, wvlcx previousState, mwmrq handshakeSerializer, glesu certificateService, gkjjk tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, emvfm.vrpcj)
		{
			// Nulls are rejected here so that later methods can use both fields without checking
			// them.
			if (certificateService == null)
				throw new ArgumentNullException("certificateService");

			if (tlsConnectionInfo == null)
				throw new ArgumentNullException("tlsConnectionInfo");

			this.certificateService = certificateService;
			connectionInfo = tlsConnectionInfo;
		}

		#endregion



		#region Protected methods

		#region Message processing

		/// <summary>
		/// ParseCertificate runs first. Its chain is paired with xozyq(state), and that chain is
		/// then stored by StoreServerChain. The last step turns the result's hepam into the
		/// returned gpzho.
		/// </summary>
		protected override slddj<gpzho> ewtmu(nixia state)
		{
			return
				yzfbq.gcdwx(
					yzfbq.gcdwx(
						yzfbq.lnzvh(
							yzfbq.lnzvh(
								ParseCertificate(state),
								chain => xozyq(state),
								(chain, sign) => new rxyiq<Rebex.Security.Certificates.CertificateChain, zldxg>(chain, sign)),
							res => StoreServerChain(res.wqixw),
							(res, o) => new wrctw<rxyiq<Rebex.Security.Certificates.CertificateChain, zldxg>, odtwp>(res, o)),
						r => new gsvgz<wrctw<rxyiq<Rebex.Security.Certificates.CertificateChain, zldxg>, odtwp>, oxnqr>(r, isjja.cjrqv(this, emvfm.igpik, etnaq))),
					r => new gpzho(r.hepam));
		}

		#endregion

		#region Private methods

		private slddj<Rebex.Security.Certificates.CertificateChain> ParseCertificate(nixia state)
		{
			// Each message is looked up by its type constant and unwrapped with zrtmu.
			hwuox certificateVerifyMessage = this.qrtff<hwuox>(bnnkq.idkhn).zrtmu();
			yyfoq certificateMessage = pnpca.zrtmu();
			hjaep pssdata = this.qrtff<hjaep>(bnnkq.qrhoz).zrtmu();

			ltdut certificateVerify = certificateVerifyMessage.pttet;

			// This is the algorithm the server signed CertificateVerify with. The same value is
			// read again in ValidateSignature.
			caaxx chalgo = state.lspyy;

			// This is the algorithm list sent in the client's signature_algorithms extension, as
			// the "not offered" text describes.
			rribb entryList2 = certificateMessage.texfq(nsjtp.bkfbm).zrtmu().vugll<rribb>();

			// First gate: the algorithm must appear in that list. If it is absent, the check fails
			// with the "not offered" text.
			if (!entryList2.hsznv.qxjmq(scndp => scndp == chalgo))
			{
				//server send CertVerify based on signature algorithm which was not present in ClientHello.SignatureAlgorithms extension
				return mnnyq.zgozx("ClientWaitForCertificateVerifyState/parseCertificate  - " + SignatureAlgorithmNotOfferedMessage);
			}

			// Second gate: the algorithm must also pass ltwsz, which is the TLS 1.3 rule behind
			// the "not allowed" text.
			if (!certificateService.ltwsz(chalgo))
			{
				return mnnyq.zgozx("ClientWaitForCertificateVerifyState/parseCertificate  - " + SignatureAlgorithmNotAllowedMessage);
			}

			// The chain is built from pssdata.czopj. When ylgsk is set, the method fails through
			// zdqmz rather than zgozx.
			slddj<Rebex.Security.Certificates.CertificateChain> opt_ChainValidatedHere = certificateService.tesfy(pssdata.czopj);

			if (opt_ChainValidatedHere.ylgsk)
			{
				return mnnyq.zdqmz("ClientWaitForCertificateVerifyState/parseCertificate  - " + CannotBuildChainMessage);
			}

			// The using block disposes this chain when the method returns, so the result carries
			// chainValidatedHere.sqejt() onward.
			using (Rebex.Security.Certificates.CertificateChain chainValidatedHere = opt_ChainValidatedHere.zrtmu())
			{
				// Third gate: krzsc checks that the algorithm matches the chain's public key.
				if (!certificateService.krzsc(chainValidatedHere, chalgo))
				{
					return mnnyq.zgozx("ClientWaitForCertificateVerifyState/parseCertificate  - " +  SignatureAlgorithmIncompatibleMessage);
				}

				// VerifyCertificate runs first. Its result is paired with tkysu's pnjlc, and that
				// pair's pqtkf is the signed data that ValidateSignature checks.
				return
					yzfbq.gcdwx(
						yzfbq.gcdwx(
							yzfbq.lnzvh(
								yzfbq.gcdwx(
									VerifyCertificate(certificateService, chainValidatedHere, certificateVerify.uxdzo),
									ok => new kdmxs<odtwp, wqdsi>(ok, tkysu.zrtmu().pnjlc)),
								misc => ValidateSignature(chainValidatedHere, state, misc.pqtkf),
								(misc, sig) => new qehvz<kdmxs<odtwp, wqdsi>, odtwp>(misc, sig)),
							pair => new zhknr<qehvz<kdmxs<odtwp, wqdsi>, odtwp>, Rebex.Security.Certificates.CertificateChain>(pair, chainValidatedHere.sqejt())),
						pair => pair.wlnkd);
			}
		}



		private slddj<odtwp> StoreServerChain(Rebex.Security.Certificates.CertificateChain serverChain)
		{
			// The chain is stored twice: jvxgg gets a sqejt() result, and connectionInfo gets
			// another.
			jvxgg = serverChain.sqejt();

			// isxpj is replaced with a new wryly built from the current isxpj, mapped through
			// fjxwx, together with the server chain.
			connectionInfo.isxpj =
				  new wryly(
					  ivsre.aover(
						  ivsre.jvizr(
							connectionInfo.isxpj,
							wrapper => wrapper.fjxwx)),
					  serverChain.sqejt());

			return odtwp.rzxji;
		}

		private slddj<odtwp> VerifyCertificate(glesu verifier, Rebex.Security.Certificates.CertificateChain chain, kniqu verifyValue)
		{
			// The subject name is logged only when the chain has a leaf, so a missing leaf never
			// causes a null dereference here.
			bool missingLeaf = (chain.LeafCertificate == null);

			if (missingLeaf)
			{
				vdgrj.tsbwv(LogLevel.Debug, "TLS", "Verifying server certificate.");
			}
			else
			{
				ghkvo.hthnr(vdgrj, LogLevel.Debug, "TLS", "Verifying server certificate ('{0}').", chain.LeafCertificate.GetSubjectName());
			}

			TlsCertificateAcceptance acceptance = verifier.olcrb(chain, verifyValue);

			ghkvo.hthnr(vdgrj, LogLevel.Debug, "TLS", "Certificate verification result: {0}.", acceptance);

			// Any result other than Accept fails. fjlvs.hxsqt maps the result to an error code,
			// and CertificateVerifier.fmzqi builds details labelled "server".
			if (acceptance != TlsCertificateAcceptance.Accept)
			{
				return mnnyq.dofpq("ClientWaitForCertificateVerifyState/verifyCertificate - " + hhbsn.ojryw(CertificateValidationFailedMessage, acceptance), fjlvs.hxsqt(acceptance), CertificateVerifier.fmzqi(acceptance, "server", chain, verifyValue.wrbzj));
			}

			return odtwp.rzxji;
		}

		private slddj<odtwp> ValidateSignature(Rebex.Security.Certificates.CertificateChain serverCert, nixia state, rmsom<byte> data)
		{
			// This guard skips formatting the algorithm name when debug logging is off.
			if (ghkvo.zrhtp(vdgrj, LogLevel.Debug))
				ghkvo.hthnr(vdgrj, LogLevel.Debug, "TLS", "Verifying server identity (CertificateVerify message with {0} signature).", fjlvs.wduuu(state.lspyy));

			bool verifyResult;
			// The signature over data is checked with the leaf certificate, state.ztibf, the
			// negotiated algorithm and ecmyq.vrsvk. A false result fails through yspct.
			verifyResult = certificateService.gfurn(serverCert.LeafCertificate, state.ztibf, state.lspyy, data, ecmyq.vrsvk);

			if (!verifyResult)
			{
				return mnnyq.yspct("ClientWaitForCertificateVerifyState/validateSignature - " + BadSignatureMessage);
			}

			return odtwp.rzxji;
		}

		#endregion

		#endregion
	}
	#endregion

	#endregion
}
