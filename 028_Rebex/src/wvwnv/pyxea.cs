/*
 * Server-side Diffie-Hellman exchange using either a fixed group chosen by number or a negotiated
 * group. In negotiated mode woapy first answers the client's size request with a group's P and G
 * and returns true, then handles the init packet; in fixed mode it handles only the init packet.
 * The init step derives the shared secret, builds and signs the exchange hash, sends the reply and
 * returns false.
 */
using System;
using Rebex.Security.Cryptography;

namespace wvwnv
{
	class pyxea : dubqh
	{
		private readonly bool groupExchange;
		private readonly vdzpr groups;
		protected readonly fkdhg ueaqq;
		protected readonly ipvwt dogkn;
		private int step;
		private DiffieHellmanParameters parameters;
		private Byte[] sharedSecret;
		private Byte[] exchangeHash;
		private trjbe groupRequest;

		public override byte[] vhggx
		{
			get
			{
				return sharedSecret;
			}
		}
		public override byte[] qezfz
		{
			get
			{
				return exchangeHash;
			}
		}

		public pyxea(fkdhg session, vdzpr groups, ipvwt signer, int groupNumber)
			: this(session, groups, signer)
		{
			// The chained constructor sets groupExchange to true first; it is reset here.
			groupExchange = false;
			parameters = AsymmetricKeyAlgorithm.jgeiy(groupNumber);
		}
		public pyxea(fkdhg session, vdzpr groups, ipvwt signer)
		{
			groupExchange = true;
			ueaqq = session;
			this.groups = groups;
			dogkn = signer;
		}

		public override bool woapy(ggrgr packetType, eqbcw packet)
		{
			if (step == 0 && groupExchange)
			{
				ggrgr replyType;
				switch (packetType)
				{
					case ggrgr.uvqpw:
					case ggrgr.nrubh:
						replyType = ggrgr.rdbrw;
						break;
					case ggrgr.cofcu:
						replyType = ggrgr.rzrnl;
						break;
					default:
						throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected packet received.");
				}
				groupRequest = new trjbe(packet, packetType);
				int[] sizes = groups.xbtxb();
				int preferred = groupRequest.xqccd;
				// Example: sizes 1024, 2048, 4096 and a request of min 1024, preferred 3072, max
				// 8192 lowers preferred to 2048; 1024 fits but is below it, 2048 fits and stops
				// the loop, so 2048 is chosen. If no fitting size reaches preferred, the last
				// fitting size in array order wins.
				if (preferred > 2048 && groupRequest.iiuih <= 2048)
				{
					preferred = 2048;
				}
				int selected = 0;
				for (int i = 0; i < sizes.Length; i++)
				{
					int size = sizes[i];
					if (groupRequest.iiuih <= size && size <= groupRequest.adzew)
					{
						selected = size;
						if (selected >= preferred)
						{
							break;
						}
					}
				}
				// Zero means no listed size fell inside the client's range.
				if (selected == 0 || !groups.eychu(selected, out parameters))
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Requested key size is not supported.");
				}
				var groupPacket = new lqmro(parameters.P, parameters.G, replyType);
				ueaqq.kbylr(groupPacket, null);
				// step moves past zero, so the next call skips negotiation.
				step++;
				return true;
			}
			qgnfp initPacket;
			if (groupExchange)
			{
				if (packetType != ggrgr.grlxp)
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected packet received.");
				}
				initPacket = new rnmhj(packet);
			}
			else
			{
				if (packetType != ggrgr.uvqpw)
				{
					throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected packet received.");
				}
				initPacket = new ehnrt(packet);
			}
			byte[] clientPublicKey;
			byte[] serverPublicKey;
			pnjvp(initPacket, out clientPublicKey, out serverPublicKey);
			byte[] hostKey = dogkn.GetPublicKey();
			ttowb(hostKey, clientPublicKey, serverPublicKey);
			byte[] signature = dogkn.CreateSignature(qezfz);
			lcmkj reply;
			if (groupExchange)
			{
				reply = new rzuqv(hostKey, serverPublicKey, signature);
			}
			else
			{
				reply = new kkfza(hostKey, serverPublicKey, signature);
			}
			ueaqq.kbylr(reply, null);
			return false;
		}

		protected void pnjvp(qgnfp initPacket, out byte[] clientPublicKey, out byte[] serverPublicKey)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				// parameters must already be set, either by the fixed-group constructor or by the
				// negotiation step.
				asymmetricKeyAlgorithm.ImportKey(parameters);
				clientPublicKey = initPacket.wkdxs;
				sharedSecret = asymmetricKeyAlgorithm.oocxu(clientPublicKey);
				serverPublicKey = asymmetricKeyAlgorithm.ydqnx();
			}
		}

		protected void ttowb(byte[] hostKey, byte[] clientPublicKey, byte[] serverPublicKey)
		{
			var writer = new eqbcw();
			writer.bnmub(bsrot);
			writer.bnmub(xfwtp);
			writer.bnmub(ehrtc);
			writer.bnmub(kamhd);
			writer.bnmub(hostKey);
			if (groupExchange)
			{
				// The minimum and maximum enter the hash only when hxros is false; the preferred
				// size is always included.
				if (!groupRequest.hxros)
				{
					writer.cocdn(groupRequest.iiuih);
				}
				writer.cocdn(groupRequest.xqccd);
				if (!groupRequest.hxros)
				{
					writer.cocdn(groupRequest.adzew);
				}
				// P and G are hashed only in negotiated mode.
				writer.mxlas(parameters.P);
				writer.mxlas(parameters.G);
			}
			writer.mxlas(clientPublicKey);
			writer.mxlas(serverPublicKey);
			writer.mxlas(sharedSecret);
			exchangeHash = ofmek.ComputeHash(writer.suabl());
		}
	}
}
