/*
 * Server-side handling of connection-layer packets: L rejects unknown or unexpected types, answers
 * channel opens for session and direct-tcpip, and passes per-channel packets to the DSI that V
 * returns for the id read from the packet.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal class SSI : YSI
	{
		private XCB C;

		public SSI(JAI U)
			: base(U)
		{
		}

		protected internal override void Q(XCB U)
		{
			base.Q(U);
			C = U;
		}

		protected internal override void L(OUB U, KZ C)
		{
			switch (U)
			{
			default:
				throw new WCB(connectionError: true, YUB.C, "Unknown packet received.");
			case OUB.DC:
			{
				SRI sRI = new SRI(C);
				// A reply is sent only when SI is set.
				if (sRI.SI)
				{
					RRI o = new RRI();
					this.C.OI(o);
				}
				break;
			}
			case OUB.EC:
			case OUB.OC:
			case OUB.AC:
			case OUB.JC:
				throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
			case OUB.YC:
			{
				UUB uUB = new UUB(C);
				string cB = uUB.CB;
				if (cB != null)
				{
					switch (cB)
					{
					case "session":
					{
						TC(uUB);
						break;
					}
					case "direct-tcpip":
					{
						XC(uUB);
						break;
					}
					default:
					{
						HC(uUB, KUB.I, "Unsupported channel type.");
						break;
					}
					}
				}
				else
				{
					HC(uUB, KUB.I, "Unsupported channel type.");
				}
				break;
			}
			case OUB.SC:
			case OUB.UK:
			case OUB.CK:
			case OUB.KK:
			case OUB.IK:
			case OUB.BK:
			case OUB.VC:
			case OUB.RC:
			{
				int i;
				try
				{
					// A failure to read the id is rethrown as a WCB with connectionError false.
					i = C.LC();
				}
				catch (Exception innerException)
				{
					throw new WCB(connectionError: false, YUB.C, "Error while parsing packet.", innerException);
				}
				DSI dSI = V(i);
				dSI.PK(U, C);
				if (U == OUB.CK)
				{
					J(i);
				}
				break;
			}
			}
		}

		private void XC(UUB U)
		{
			// UC returning false refuses at once with KUB.U; otherwise the callback later refuses
			// with KUB.C on null, or opens the channel and links it with the tunnel.
			if (!UC(U.RI, U.UB, delegate (LVI x)
			{
				if (x == null)
				{
					HC(U, KUB.C, "Unable to start tunnel.");
				}
				else
				{
					DSI dSI = TC(U);
					x.JK(dSI, null);
					dSI.NK(x);
				}
			}))
			{
				HC(U, KUB.U, "Unable to start tunnel.");
			}
		}

		private DSI TC(UUB U)
		{
			// The same id goes into the CUB packet, the registration through A and, if any step
			// throws, into J.
			int num = O();
			bool flag = false;
			try
			{
				CUB cUB = new CUB(U.KB, num, 0u);
				DSI dSI = new DSI(C, this, U, cUB, isListener: false);
				A(num, dSI);
				C.OI(cUB);
				flag = true;
				return dSI;
			}
			finally
			{
				if (!flag)
				{
					J(num);
				}
			}
		}

		private void HC(UUB U, KUB C, string I)
		{
			IUB o = new IUB(U.KB, C, I);
			this.C.OI(o);
		}
	}
}
