/*
 * Runs key exchange for one connection: GC lists local algorithms, NC picks the common ones from
 * both lists and starts the chosen BRI, MC passes exchange packets to it, and PC then derives keys
 * and switches the sending side, while the receiving side switches when the peer's M packet
 * arrives. BC marks that the keys are ready, and ZC keeps the exchange hash for FC.
 */
using System;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal class ZRI
	{
		private readonly ISI U;

		private readonly XCB C;

		private readonly RSI I;

		private byte[] B;

		private byte[] T;

		private byte[] Z;

		private byte[] N;

		private string M;

		private string Q;

		private IGB L;

		private IGB D;

		private HashingAlgorithm O;

		private HashingAlgorithm A;

		private int J;

		private int V;

		private string R;

		private string UC;

		private BRI KC;

		private HashingAlgorithm IC;

		private bool BC;

		private bool XC;

		private HashingAlgorithm TC;

		private System.Security.Cryptography.ICryptoTransform HC;

		private string WC;

		private byte[] ZC;

		public byte[] FC => ZC;

		public ZRI(ISI U, XCB C, RSI I)
		{
			this.U = U;
			this.C = C;
			this.I = I;
		}

		public CCB GC()
		{
			string[] uI = U.T();
			string[] nI = U.Q();
			string[] hI = U.D();
			string[] lI = U.A();
			string[] cI = U.V();
			return new CCB(uI, nI, hI, lI, cI);
		}

		public void NC(byte[] U, byte[] C, CCB I, CCB B)
		{
			CCB cCB;
			CCB xI;
			// Pairs are swapped by role RSI.C, so the same slots reach the negotiation methods and
			// KC.TC whichever side this is.
			if (this.I == RSI.C)
			{
				this.B = C;
				T = U;
				cCB = B;
				xI = I;
			}
			else
			{
				this.B = U;
				T = C;
				cCB = I;
				xI = B;
			}
			KZ kZ = new KZ();
			kZ.WC(xI);
			Z = kZ.M();
			kZ.L();
			kZ.WC(cCB);
			N = kZ.M();
			kZ.L();
			string iX = xI.IX(cCB);
			string bX = xI.BX(cCB);
			if (bX != null && iX != null)
			{
				// KC is created before the checks below, so a null result is reported as no common
				// key exchange.
				KC = this.C.RK(iX, bX);
			}
			string xX = xI.XX(cCB);
			string tX = xI.TX(cCB);
			string hX = xI.HX(cCB);
			string wX = xI.WX(cCB);
			L = this.U.O(xX, this.I != RSI.C);
			D = this.U.O(tX, this.I == RSI.C);
			O = this.U.J(hX, out J);
			A = this.U.J(wX, out V);
			R = xI.ZX(cCB);
			UC = xI.FX(cCB);
			if (bX == null)
			{
				throw new WCB(connectionError: true, connectionCloseReceived: true, YUB.I, "No common host key algorithms.");
			}
			if (iX == null || KC == null)
			{
				throw new WCB(connectionError: true, connectionCloseReceived: true, YUB.I, "No common key exchange algorithms.");
			}
			if (L == null || D == null)
			{
				throw new WCB(connectionError: true, connectionCloseReceived: true, YUB.I, "No common cipher algorithms.");
			}
			if (O == null || A == null)
			{
				throw new WCB(connectionError: true, connectionCloseReceived: true, YUB.I, "No common MAC algorithms.");
			}
			if (R == null || UC == null)
			{
				throw new WCB(connectionError: true, connectionCloseReceived: true, YUB.I, "No common compression algorithms.");
			}
			// When B.RB is set and the UX or CX values of the two lists differ, MC skips the next
			// exchange packet once.
			XC = B.RB && (cCB.UX != xI.UX || cCB.CX != xI.CX);
			IC = this.U.Z(iX);
			if (IC == null)
			{
				throw new WCB(connectionError: false, YUB.I, "Wrong key exchange algorithms.");
			}
			string text = $"{tX}/{wX}";
			string text2 = $"{xX}/{hX}";
			if (this.I == RSI.C)
			{
				M = text;
				Q = text2;
			}
			else
			{
				M = text2;
				Q = text;
			}
			this.C.LI(LogLevel.Info, "Performing key exchange using {0} with {1}.", iX, bX);
			KC.TC(IC, this.B, T, N, Z);
		}

		private void PC()
		{
			byte[] hC = KC.HC;
			ZC = KC.WC;
			byte[] zI = C.ZI;
			// When C.ZI is null, the exchange hash is used in its place as the last IRI argument.
			if (zI == null)
			{
				zI = ZC;
			}
			IRI iRI = new IRI(IC, hC, ZC, zI);
			// Letters A, C and E feed L and O, and B, D and F feed D and A; cipher lengths are
			// divided by 8, while MAC lengths J and V are used as they are.
			L.J(iRI.B('A', L.D / 8));
			D.J(iRI.B('B', D.D / 8));
			L.A(iRI.B('C', L.O / 8));
			D.A(iRI.B('D', D.O / 8));
			O.SetKey(iRI.B('E', J));
			A.SetKey(iRI.B('F', V));
			HashingAlgorithm hashingAlgorithm;
			IGB iGB;
			HashingAlgorithm hashingAlgorithm2;
			IGB iGB2;
			string wX;
			string hX;
			if (I == RSI.C)
			{
				hX = UC;
				wX = R;
				iGB = D;
				iGB2 = L;
				hashingAlgorithm = A;
				hashingAlgorithm2 = O;
			}
			else
			{
				hX = R;
				wX = UC;
				iGB = L;
				iGB2 = D;
				hashingAlgorithm = O;
				hashingAlgorithm2 = A;
			}
			KCB o = new KCB();
			// KCB is passed to OI before DI installs the new encryptor.
			C.OI(o);
			BSI bSI = U.R(hX, true);
			C.DI(hashingAlgorithm, iGB.V(), bSI);
			C.LI(LogLevel.Info, new StringBuilder().Append(string.Format("Current encryptor is {0}", M)).Append((bSI == null) ? null : string.Format(" with {0} compression", hX)).Append('.')
				.ToString());
			// The other cipher, MAC and compression wait for the peer's M packet.
			TC = hashingAlgorithm2;
			HC = iGB2.V();
			WC = wX;
			BC = true;
		}

		internal void MC(OUB U, KZ C)
		{
			try
			{
				switch (U)
				{
				case OUB.M:
					if (BC)
					{
						new KCB(C);
						BSI bSI = this.U.R(WC, true);
						this.C.EI(TC, HC, bSI);
						this.C.LI(LogLevel.Info, new StringBuilder().Append(string.Format("Current decryptor is {0}", Q)).Append((bSI == null) ? null : string.Format(" with {0} compression", WC)).Append('.')
							.ToString());
						return;
					}
					break;
				default:
					// Only types 30 to 49 count as exchange packets, and only before BC is set.
					if (!BC && (int)U >= 30 && (int)U <= 49)
					{
						if (XC)
						{
							XC = false;
						}
						else if (!KC.ZC(U, C))
						{
							PC();
						}
						return;
					}
					break;
				}
			}
			catch (WCB ex)
			{
				// Other exceptions become a non-fatal WCB; the throw below lies outside this try.
				throw new WCB(ex);
			}
			catch (Exception innerException)
			{
				throw new WCB(connectionError: false, YUB.I, "Key exchange failed.", innerException);
			}
			throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
		}
	}
}
