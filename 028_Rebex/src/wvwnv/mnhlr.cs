/*
 * Runs a Diffie-Hellman exchange whose tokens and signature come from SSPI rather than the host
 * key, reusing pyxea's group handling, secret derivation and hashing. The first uvqpw packet
 * derives both public values and feeds the client's token to SSPI; rdbrw packets carry further
 * tokens; cofcu goes to the base class. Once SSPI reports completion, the hash is built with an
 * empty host key and signed by SSPI; the token steps return true until then.
 */
using System;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace wvwnv
{
	class mnhlr : pyxea
	{
		private byte[] clientPublicKey;
		private byte[] serverPublicKey;
		private byte[] hostKey;
		private SspiAuthentication sspi;

		public mnhlr(fkdhg session, henzg sspiProvider, vdzpr groups, ipvwt signer, int groupNumber)
			: base(session, groups, signer, groupNumber)
		{
			sspi = sspiProvider.wpdvs();
		}
		public mnhlr(fkdhg session, henzg sspiProvider, vdzpr groups, ipvwt signer)
			: base(session, groups, signer)
		{
			sspi = sspiProvider.wpdvs();
		}

		public override bool woapy(ggrgr packetType, eqbcw packet)
		{
			try
			{
				bool complete;
				byte[] token;
				if (packetType == ggrgr.uvqpw && clientPublicKey == null && serverPublicKey == null)
				{
					hostKey = new byte[0];
					var init = new aqlhx(packet);
					pnjvp(init, out clientPublicKey, out serverPublicKey);
					token = sspi.GetNextMessage(init.imjdh, out complete);
				}
				else if (packetType == ggrgr.rdbrw && clientPublicKey != null && serverPublicKey != null && hostKey != null)
				{
					// Reached only after the first packet has set both public values and the empty
					// host key.
					var continuation = new txwjo(packet);
					token = sspi.GetNextMessage(continuation.ecmwy, out complete);
				}
				else if (packetType == ggrgr.cofcu)
				{
					return base.woapy(packetType, packet);
				}
				else
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected packet received.");
				}

				vhsas reply;
				if (complete)
				{
					ttowb(hostKey, clientPublicKey, serverPublicKey);
					byte[] signature = sspi.MakeSignature(qezfz);
					reply = new rowof(serverPublicKey, signature, token);
				}
				else
				{
					reply = new txwjo(token);
				}
				ueaqq.kbylr(reply, null);
				return !complete;
			}
			catch (SspiException ex)
			{
				string text = "Error during SSPI key exchange. ";
				ueaqq.tganx(Rebex.LogLevel.Error, "{0} Exception: {1}", text, ex);
				ueaqq.kbylr(new xpddw(0, 0, text), null);
				throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ryudd, text);
			}
		}
	}
}
