/*
 * Server-side Diffie-Hellman exchange: with Z set (second constructor) the client first asks for a
 * group size and ZC answers with a chosen group, otherwise a fixed group of M bits is used; the
 * client's value then yields the shared secret, the exchange hash, a host-key signature and the
 * reply.
 */
using System;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal class TRI : BRI
	{
		private readonly bool Z;

		private readonly ISI UC;

		protected readonly HCB N;

		protected readonly SshPrivateKey KC;

		protected readonly SignatureHashAlgorithm IC;

		private readonly int M;

		private int L;

		private DiffieHellmanParameters O;

		private byte[] V;

		private byte[] R;

		private FUB BC;

		public override byte[] HC => V;

		public override byte[] WC => R;

		public TRI(HCB U, ISI C, SshPrivateKey I, SignatureHashAlgorithm B, int T)
			: this(U, C, I, B)
		{
			Z = false;
			M = T;
		}

		public TRI(HCB U, ISI C, SshPrivateKey I, SignatureHashAlgorithm B)
		{
			Z = true;
			N = U;
			UC = C;
			KC = I;
			IC = B;
		}

		public override bool ZC(OUB U, KZ C)
		{
			// L becomes 1 once the group is sent, so only the first packet of a negotiated
			// exchange takes this path.
			if (L == 0 && Z)
			{
				OUB oUB;
				switch (U)
				{
				default:
					throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
				case OUB.Q:
				case OUB.V:
					oUB = OUB.L;
					break;
				case OUB.HC:
					oUB = OUB.WC;
					break;
				}
				BC = new FUB(C, U);
				int[] array = UC.M();
				int num = BC.DB;
				// A preferred size above 2048 is lowered to 2048 when the minimum QB allows it.
				if (num > 2048 && BC.QB <= 2048)
				{
					num = 2048;
				}
				int num2 = 0;
				// Keeps the last listed size within QB..LB, stopping at the first that reaches the
				// preference; e.g. sizes 1024, 2048, 4096 with min 1024, preferred 3072 (lowered
				// to 2048), max 8192 give 2048.
				for (int i = 0; i < array.Length; i++)
				{
					int num3 = array[i];
					if (BC.QB <= num3 && num3 <= BC.LB)
					{
						num2 = num3;
						if (num2 >= num)
						{
							break;
						}
					}
				}
				if (num2 == 0 || !UC.N(num2, out O))
				{
					throw new WCB(connectionError: true, YUB.C, "Requested key size is not supported.");
				}
				GUB o = new GUB(O.P, O.G, oUB);
				N.OI(o);
				L++;
				return true;
			}
			BUB obj;
			if (Z)
			{
				if (U != OUB.A)
				{
					throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
				}
				obj = new NUB(C);
			}
			else
			{
				if (U != OUB.Q)
				{
					throw new WCB(connectionError: true, YUB.C, "Unexpected packet received.");
				}
				obj = new XUB(C);
			}
			GC(obj, out var U2, out var T);
			byte[] array2 = ((SshPublicKey)KC).GetPublicKey();
			NC(array2, U2, T);
			byte[] pI = KC.CreateSignature(WC, IC);
			TUB o2;
			if (Z)
			{
				o2 = new PUB(array2, T, pI);
			}
			else
			{
				o2 = new HUB(array2, T, pI);
			}
			N.OI(o2);
			return false;
		}

		protected void GC(BUB U, out byte[] C, out byte[] I)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				if (Z)
				{
					asymmetricKeyAlgorithm.ImportKey(O);
				}
				else
				{
					asymmetricKeyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.DH, M);
				}
				C = U.WB;
				// Decrypt of the client value yields the shared secret V, and Encrypt of an empty
				// array yields this side's public value.
				V = asymmetricKeyAlgorithm.Decrypt(C);
				I = asymmetricKeyAlgorithm.Encrypt(new byte[0]);
			}
		}

		protected void NC(byte[] U, byte[] C, byte[] I)
		{
			KZ kZ = new KZ();
			kZ.GC(this.C);
			kZ.GC(this.I);
			kZ.GC(B);
			kZ.GC(T);
			kZ.GC(U);
			if (Z)
			{
				// When MB is set only DB enters the hash, without the bounds QB and LB.
				if (!BC.MB)
				{
					kZ.WC(BC.QB);
				}
				kZ.WC(BC.DB);
				if (!BC.MB)
				{
					kZ.WC(BC.LB);
				}
				kZ.NC(O.P);
				kZ.NC(O.G);
			}
			kZ.NC(C);
			kZ.NC(I);
			kZ.NC(V);
			R = this.U.ComputeHash(kZ.M());
		}
	}
}
