using Rebex;
using Rebex.Net;

namespace idwzl
{
	/// <summary>
	/// Client Certificate message is handled here.
	/// </summary>
	internal class ServerWaitCertificateState : iisgb
	{
		public ServerWaitCertificateState(lowme connection, dbzct context, iisgb previous)
			: base(connection, context, previous, wdyns.pkcge)
		{
		}

		/// <summary>
		/// Certificate message is handled here.
		/// </summary>
		protected override pkmnu<cahte> bkxuv(fvknb message)
		{
			// The format check runs first, so a malformed message never selects a next state.
			return
				pfbtp(message)
					.gfsnx(_ => ValidateMessageFormat(message),
						(state1, certificate) => new zjubf<yrfrw, fvknb>(state1, certificate))
					.gfsnx(_ => CreateNextState(message),
						(pair, next) => new cahte(next));
		}

		/// <summary>
		/// The request context must be empty; a non-empty context fails the handshake. An empty
		/// certificate list is accepted only when the earlier zxumm message does not demand a
		/// client certificate.
		/// </summary>
		private pkmnu<fvknb> ValidateMessageFormat(fvknb message)
		{
			// 4.2.4.
			// certificate_request_context: an opaque string which identifies the certificate request and which will be echoed 
			//								in the client's Certificate message. The certificate_request_context MUST be unique 
			//								so that the client can match certificate requests and responses when both are sent on 
			//								the same connection (e.g. post-handshake authentication).
			//								While the client is required to echo the certificate_request_context, the server MUST 
			//								not make any assumptions about the content of these bytes. In particular, it MUST NOT 
			//								assume that they are unique across handshakes. As such, servers MUST use other fields 
			//								in the message (such as the nonce field) to identify handshakes.
			if (!message.vjtwp.ffiau)
			{
				// certificate_request_context should be empty
				return ohuvg.sejeg("ServerWaitForCertificateState/validateMessageFormat - CertificateMessage.CertificateRequestContext should be empty.");
			}

			if (message.coukm.ffiau)
			{
				var peer = this.ryzjr<ypqey>(hbord.zxumm).mfxef();

				// An empty list is rejected only when the peer's earlier message demands a
				// certificate.
				if (peer.jtckj())
				{
					return ohuvg.soqxp("ServerWaitForCertificateState/validateMessageFormat - Client certificate is required, but Certificate.CertificateList is empty.");
				}
			}

			return message;
		}

		/// <summary>
		/// With an empty certificate list there is nothing to verify, so the handshake goes to
		/// zlzyo instead of the CertificateVerify wait (exlcf).
		/// </summary>
		private pkmnu<xdgzd> CreateNextState(fvknb message)
		{
			return qccoh.hiocc(this, message.coukm.ffiau
				? wdyns.zlzyo
				: wdyns.exlcf, yeuwb)
				.sczge();
		}
	}
}
