/*
 * Handles the server's EncryptedExtensions message on the TLS client side. The message passes
 * through a chain where each step's result is wrapped together with the previous ones, so later
 * lambdas reach back for earlier values. The chain pairs the input with the stored ClientHello and
 * ServerHello, checks the extensions against the ClientHello, and checks early-data against the
 * ServerHello's pre-shared key. It then validates and records the ALPN choice and picks the next
 * handshake state.
 */
using System.Linq;

namespace idwzl {
	internal class mptnm : iisgb {
		private const string SelectedIdentityNotZeroMessage = "ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.";

		private const string MissingPresharedKeyMessage = "Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.";

		private const string UnadvertisedProtocolMessage = "Server selected application protocol not advertised by the client in the ALPN extension.";

		/// <summary>
		/// Receives the negotiated application protocol; GetSelectedApplicationProtocol writes to
		/// it, which is why the constructor rejects null.
		/// </summary>
		private readonly drrxs connectionInfo;

		public mptnm(lowme owner, iisgb previousState, dbzct settings, drrxs tlsConnectionInfo) : base(owner, settings, previousState, wdyns.abrne) {
			if (tlsConnectionInfo == null) {
				throw new System.ArgumentNullException("tlsConnectionInfo");
			}
			connectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Nested lambdas unwrap the accumulated wrapper. For example,
		/// checkedEarlyData.awdvg.jrxse.qmldp.zifsm is the ClientHello, and
		/// checkedProtocol.rgghj.awdvg.jrxse.xwuco is the ServerHello.
		/// </summary>
		protected override pkmnu<cahte> iapyk(vjncd message) {
			return ufkpb.dnfbb(
				ufkpb.dnfbb(
					ufkpb.gfsnx(
						ufkpb.gfsnx(
							ufkpb.gfsnx(
								ufkpb.dnfbb(ufkpb.dnfbb(pfbtp(message), AttachClientHello), AttachServerHello),
								hellos => qyrae(hellos.qmldp.zifsm, message),
								(hellos, extensionsResult) => new cshfz<xxxhb<shjsp<yrfrw, gfoqx>, mhvlq>, bcxzt>(hellos, extensionsResult)),
							checkedExtensions => CheckPskEarlyData(message, checkedExtensions.jrxse.xwuco),
							(checkedExtensions, earlyDataResult) => new hubxa<cshfz<xxxhb<shjsp<yrfrw, gfoqx>, mhvlq>, bcxzt>, bcxzt>(checkedExtensions, earlyDataResult)),
						checkedEarlyData => GetSelectedApplicationProtocol(message, checkedEarlyData.awdvg.jrxse.qmldp.zifsm),
						(checkedEarlyData, protocolResult) => new lidqw<hubxa<cshfz<xxxhb<shjsp<yrfrw, gfoqx>, mhvlq>, bcxzt>, bcxzt>, bcxzt>(checkedEarlyData, protocolResult)),
					checkedProtocol => new pevdi<lidqw<hubxa<cshfz<xxxhb<shjsp<yrfrw, gfoqx>, mhvlq>, bcxzt>, bcxzt>, bcxzt>, xdgzd>(checkedProtocol, GetNextState(checkedProtocol.rgghj.awdvg.jrxse.xwuco))),
				transition => new cahte(transition.rqixy));
		}

		private pkmnu<bcxzt> GetSelectedApplicationProtocol(vjncd encryptedExtensions, gfoqx clientHello) {
			if (!encryptedExtensions.qymgx(hknxx.xioso)) {
				return bcxzt.wleup;
			}
			// The server's extension carries one selected name, while the ClientHello's carries
			// the full advertised list. For example, advertising "h2" and "http/1.1" accepts "h2"
			// but rejects any unlisted name.
			string selectedProtocol = encryptedExtensions.pcznj(hknxx.xioso).mfxef().ippqf<tfhlq>().diups;
			gplik<string> advertisedProtocols = clientHello.pcznj(hknxx.xioso).mfxef().ippqf<tfhlq>().fevhy;
			if (!advertisedProtocols.Contains(selectedProtocol)) {
				return ohuvg.sejeg("ClientWaitForEncryptedExtensionsState/getSelectedApplicationProtocol - Server selected application protocol not advertised by the client in the ALPN extension.");
			}
			// Recorded only after the name is confirmed to be in the advertised list.
			connectionInfo.hbfhu = selectedProtocol;
			return bcxzt.wleup;
		}

		private static pkmnu<bcxzt> CheckPskEarlyData(vjncd encryptedExtensions, mhvlq serverHello) {
			if (!encryptedExtensions.qymgx(hknxx.hkbff)) {
				return bcxzt.wleup;
			}
			// Early data is only valid when the ServerHello accepted a pre-shared key.
			if (!serverHello.dfpbw) {
				return ohuvg.sejeg("ClientWaitForEncryptedExtensionsState/checkPskEarlyData - Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.");
			}
			// The server must have picked the first offered identity, index 0; a value of 1 fails
			// here.
			if (serverHello.pcznj(hknxx.uluvm).mfxef().ippqf<yyvzr>().qnkpk != 0) {
				return ohuvg.sejeg("ClientWaitForEncryptedExtensionsState/checkPskEarlyData - ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.");
			}
			return bcxzt.wleup;
		}

		private xdgzd GetNextState(mhvlq serverHello) {
			// Uses value 4 when the ServerHello reports a pre-shared key (dfpbw) and 5 otherwise.
			return this.hiocc((wdyns)(IsPskSelected(serverHello) ? 4 : 5), yeuwb);
		}

		private static bool IsPskSelected(mhvlq serverHello) {
			return serverHello.dfpbw;
		}

		private shjsp<yrfrw, gfoqx> AttachClientHello(yrfrw input) {
			return new shjsp<yrfrw, gfoqx>(input, nttii.mfxef());
		}

		private xxxhb<shjsp<yrfrw, gfoqx>, mhvlq> AttachServerHello(shjsp<yrfrw, gfoqx> input) {
			return new xxxhb<shjsp<yrfrw, gfoqx>, mhvlq>(input, oxsaf.mfxef());
		}
	}
}
