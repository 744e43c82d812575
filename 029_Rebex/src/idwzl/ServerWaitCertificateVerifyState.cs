/*
 * Handles the client's proof of identity in a fixed order: iqzru checks the signature algorithm
 * against the hknxx.shhvg extension of the hbord.expzr message, builds a chain from the last fvknb
 * message's certificate list, verifies that chain through the handler, checks the signature, runs
 * pfbtp, records the chain and moves to wdyns.axqcq. Each step yields a pkmnu result that gfsnx
 * and dnfbb pass on to the next. The recorded chain lands both in skcug and in the shared
 * connectionInfo.
 */
using System;
using System.Linq;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Client CertificateVerify message is handled here.
	/// </summary>
	internal class ServerWaitCertificateVerifyState : iisgb
	{
		private readonly enyib certificateHandler;
		/// <summary>
		/// Shared connection details whose rnxci is replaced once the client chain has been
		/// accepted.
		/// </summary>
		private readonly drrxs connectionInfo;

		public ServerWaitCertificateVerifyState(lowme connection, dbzct context, iisgb previous, enyib handler, drrxs tlsConnectionInfo)
			: base(connection, context, previous, wdyns.bibaq)
		{
		    if (tlsConnectionInfo == null)
		    {
		        throw new ArgumentNullException("tlsConnectionInfo");
		    }

			this.certificateHandler = handler;
			this.connectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// CertificateVerify message is handled here.
		/// </summary>
		protected override pkmnu<cahte> iqzru(msbxb message)
		{
			// The algorithm check comes first, and the chain is recorded last, after verification,
			// the signature check and pfbtp.
			return
				this.ValidateMessage(message)

					.gfsnx(_ => this.ParseCertificate(message),
						(r2, ct) => new hcheh<msbxb, CertificateChain>(r2, ct))

					.gfsnx(_ => this.pfbtp(message),
						(sy, r2) => new ayflv<hcheh<msbxb, CertificateChain>, yrfrw>(sy, r2))

					.gfsnx(item => this.SetClientCertificate(item.tdrec.utkro),
						(bea, tndg) => new pidrh<ayflv<hcheh<msbxb, CertificateChain>, yrfrw>, bcxzt>(bea, tndg))

					.dnfbb(item => new gdvys<pidrh<ayflv<hcheh<msbxb, CertificateChain>, yrfrw>, bcxzt>, xdgzd>(item, qccoh.hiocc(this, wdyns.axqcq, yeuwb)))
					.dnfbb(item => new cahte(item.uzueb));
		}

		private pkmnu<bcxzt> SetClientCertificate(CertificateChain chain)
		{
			// Each zntro call supplies the chain, one for skcug and one for the new moihu, which
			// carries over hqvnp from the previous rnxci.
			skcug = chain.zntro();
			connectionInfo.rnxci = new moihu(chain.zntro(), connectionInfo.rnxci.kmqnm(_ => _.hqvnp).vfmta());

			return bcxzt.wleup;
		}

		private pkmnu<CertificateChain> ParseCertificate(msbxb message)
		{
			// client certificate - parse and verify it

			var fmsg = this.smrpx<fvknb>().Last();

			var nulcc = certificateHandler.aoqwf(fmsg.coukm);

			if (nulcc.cwbhq)
			{
				return ohuvg.qrluy("ServerWaitForCertificateVerifyState/parseCertificate - Cannot build valid certificate chain.");
			}

			var cc = nulcc.mfxef();

			try
			{
				// The result carries cc.zntro() rather than cc itself, because cc is disposed in
				// the finally block as soon as this returns.
				return VerifyCertificate(certificateHandler, cc)
						.gfsnx(_ => ValidateSignature(cc, message),
							(r2, ct) => new syttj<bcxzt, bcxzt>(r2, ct))
						.dnfbb(pair => new ewvme<syttj<bcxzt, bcxzt>, CertificateChain>(pair, cc.zntro()))
						.dnfbb(item => item.loavb);
			}
			finally
			{
				cc?.Dispose();
			}
		}

		private pkmnu<bcxzt> VerifyCertificate(enyib handler, CertificateChain chain)
		{
		    if (chain.LeafCertificate == null)
			{
				jqvgn.tbmai(LogLevel.Debug, "TLS", "Verifying client certificate.");
			}
			else
			{
				jqvgn.qdsgh(LogLevel.Debug, "TLS", "Verifying client certificate ('{0}').", chain.LeafCertificate.GetSubjectName());
			}

			var rgppd = handler.cvrkz(chain, default(ivycu));

			jqvgn.qdsgh(LogLevel.Debug, "TLS", "Certificate verification result: {0}.", rgppd);

			// Any acceptance other than Accept fails, carrying the value mapped by bjusw.tlppl and
			// an error from CertificateVerifier.tvcum.
			if (rgppd != TlsCertificateAcceptance.Accept)
			{
				return ohuvg.xrock($"ServerWaitForCertificateVerifyState/verifyCertificate - Validation of Client Certificate failed with: {rgppd}.", bjusw.tlppl(rgppd), CertificateVerifier.tvcum(rgppd, "client", chain, null));
			}

			return bcxzt.wleup;
		}

		private pkmnu<bcxzt> ValidateSignature(CertificateChain chain, msbxb message)
		{
			// client's certificate is present in the leaf

			if (jqvgn.lzlde(LogLevel.Debug))
			{
				jqvgn.qdsgh(LogLevel.Debug, "TLS", "Verifying client identity (CertificateVerify message with {0} signature).", bjusw.eresl(message.diife));
			}

			// Checks message.itipc against the leaf certificate using the algorithm message.diife,
			// plus kzjfc from ufswx and bhxnk.xpfjl, the same value ServerStartState gives its
			// base.
			var regpa = certificateHandler.uddtc(chain.LeafCertificate, message.itipc, message.diife, ufswx.mfxef().kzjfc, bhxnk.xpfjl);

			// validate the CertificateVerify.Signature

			if (!regpa)
			{
				// verification of the signature on my messages failed - something wrong on the other side
				return ohuvg.vwfmw("ServerWaitForCertificateVerifyState/validateSignature - Bad Client CertificateVerify.Signature.");
			}

			return bcxzt.wleup;
		}

		private pkmnu<msbxb> ValidateMessage(msbxb message)
		{
			var pi = this
				.ryzjr<uwdws>(hbord.expzr)
				.mfxef();

			var pd = pi.pcznj(hknxx.shhvg)
				.mfxef()
				.ippqf<thfex>();

			// only allow specified client certificate signature algorithms
			if (!pd.ieyyb.jdplh(_ => message.diife == _))
			{
				return ohuvg.sejeg("ServerWaitForCertificateVerifyState/validateMessage - Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.");
			}

			return message;

		}
	}
}
