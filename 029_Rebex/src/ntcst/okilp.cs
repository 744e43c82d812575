/*
 * Certificate verifier that remembers the last accepted chain by fingerprint. It decides in this
 * order: the accept-all setting, the owner's event handler, then the inner or configured verifier.
 */
using System;

namespace ntcst {
	internal class okilp : qogwz {
		private readonly cqvgm owner;
		private readonly qogwz innerVerifier;
		private string lastAcceptedCertificate;

		public okilp(cqvgm owner, qogwz innerVerifier) {
			this.owner = owner;
			this.innerVerifier = innerVerifier;
		}

		public Rebex.Net.TlsCertificateAcceptance nbhlu(abelj session, string commonName, rdvpu certificateChain) {
			// The fingerprint is the hyphenated hex text of the dyybz.nlila() bytes. A match with
			// the last accepted one skips every check.
			string fingerprint = BitConverter.ToString(certificateChain.dyybz.nlila());
			if (this.lastAcceptedCertificate != null && this.lastAcceptedCertificate == fingerprint) {
				return Rebex.Net.TlsCertificateAcceptance.Accept;
			}
			Rebex.Net.TlsCertificateAcceptance? result = null;
			blwrs settings = this.owner.qzpkd;
			fkffs validationOptions = settings.psvhv;
			// On the client side a missing name becomes a placeholder, which is mapped to
			// UnknownServerName at the end if the name check fails.
			if (commonName == null && session.psrbp == Rebex.Net.TlsConnectionEnd.Client) {
				commonName = "<unknown>";
			}
			Rebex.Net.TlsCertificateAcceptance acceptance;
			if (settings.qhpeo) {
				result = new Rebex.Net.TlsCertificateAcceptance?(Rebex.Net.TlsCertificateAcceptance.Accept);
			}
			else if (this.owner.twotp) {
				okilp.CertificateCheckArgs args = new okilp.CertificateCheckArgs(session, commonName, certificateChain, validationOptions);
				this.owner.vwcnq(args);
				result = args.Outcome;
			}
			if (result != null) {
				acceptance = result.Value;
			} else {
				// The built-in twjcy.rduow verifier is not called directly. twjcy.dbcsj runs
				// instead, with mode 2 when jnxch is set and 1 otherwise.
				qogwz verifier = (this.innerVerifier != null) ? this.innerVerifier : settings.cpbkn;
				if ((object)verifier == (object)twjcy.rduow) {
					mpvqa mode = (mpvqa)(settings.jnxch ? 2 : 1);
					acceptance = twjcy.dbcsj(session, commonName, certificateChain, validationOptions, mode);
				}
				else {
					acceptance = verifier.nbhlu(session, commonName, certificateChain);
				}
			}
			// Only acceptance updates the remembered fingerprint; a rejection leaves the previous
			// one.
			if (acceptance == Rebex.Net.TlsCertificateAcceptance.Accept) {
				this.lastAcceptedCertificate = fingerprint;
			}
			else if (acceptance == Rebex.Net.TlsCertificateAcceptance.CommonNameMismatch && commonName == "<unknown>") {
				acceptance = Rebex.Net.TlsCertificateAcceptance.UnknownServerName;
			}
			return acceptance;
		}

		private class CertificateCheckArgs : doctw {
			public Rebex.Net.TlsCertificateAcceptance? Outcome {
				get {
					return this.kixjh;
				}
			}

			public CertificateCheckArgs(abelj session, string commonName, rdvpu certificateChain, fkffs validationOptions) : base(session, commonName, certificateChain) {
				this.visdq = validationOptions;
			}
		}
	}
}
